// Stand-in for the Unity engine's Gradient: colour and alpha keys blended linearly, clamped at the ends.
namespace UnityEngine
{
    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    public partial class Gradient
    {
        public GradientColorKey[] colorKeys { get; set; } = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        public GradientAlphaKey[] alphaKeys { get; set; } = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
        {
            this.colorKeys = colorKeys;
            this.alphaKeys = alphaKeys;
        }

        public Color Evaluate(float time)
        {
            Color c = Color.black;
            for (int k = 0; k < 4; k++)
            {
                int n = k < 3 ? colorKeys.Length : alphaKeys.Length;
                System.Func<int, float> value = i => k < 3 ? colorKeys[i].color[k] : alphaKeys[i].alpha;
                System.Func<int, float> at = i => k < 3 ? colorKeys[i].time : alphaKeys[i].time;
                int j = 0;
                while (j < n && at(j) < time) j++;
                c[k] = j == 0 ? value(0) : j == n ? value(n - 1) : Mathf.Lerp(value(j - 1), value(j), (time - at(j - 1)) / (at(j) - at(j - 1)));
            }
            return c;
        }
    }
}
