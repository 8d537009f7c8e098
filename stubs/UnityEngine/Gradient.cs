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
        /// <summary>
        /// The getter hands back the stored array itself, so writing into it changes this gradient,
        /// while Unity's getter returns a copy.
        /// </summary>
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
                float[] times = k < 3 ? System.Array.ConvertAll(colorKeys, key => key.time) : System.Array.ConvertAll(alphaKeys, key => key.time);
                float[] values = k < 3 ? System.Array.ConvertAll(colorKeys, key => key.color[k]) : System.Array.ConvertAll(alphaKeys, key => key.alpha);
                int j = System.Array.FindIndex(times, t => t >= time);
                c[k] = j < 0 ? values[values.Length - 1] : j == 0 ? values[0] : Mathf.Lerp(values[j - 1], values[j], (time - times[j - 1]) / (times[j] - times[j - 1]));
            }
            return c;
        }
    }
}
