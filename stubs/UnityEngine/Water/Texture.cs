// Stand-in for the Unity engine's Texture: size, wrap mode and a real pixel array (row by row from the bottom).
namespace UnityEngine
{
    public partial class Texture : Object
    {
        internal Color[] texels = new Color[0];

        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode { get; set; }

        internal void Allocate(int w, int h)
        {
            width = w;
            height = h;
            texels = new Color[w * h];
        }

        /// <summary>The index of a pixel, wrapped in Repeat mode and clamped otherwise.</summary>
        internal int TexelIndex(int x, int y)
        {
            if (wrapMode == TextureWrapMode.Repeat)
            {
                x = ((x % width) + width) % width;
                y = ((y % height) + height) % height;
            }
            return Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1);
        }
    }
}
