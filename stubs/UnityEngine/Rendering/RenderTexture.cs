// Stand-in for the Unity engine's RenderTexture: a pixel array that cameras render into (see Camera.Render).
using System;

namespace UnityEngine
{
    public partial class RenderTexture : Texture
    {
        Color[] pixels;

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
            wrapMode = TextureWrapMode.Repeat;
        }

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

        static RenderTexture() { EngineLoop.ResetServices += () => active = null; }

        /// <summary>The texture that ReadPixels reads and rendering goes to.</summary>
        public static RenderTexture active { get; set; }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool autoGenerateMips { get; set; } = true;
        public bool useMipMap { get; set; }
        public int antiAliasing { get; set; } = 1;

        bool created;
        public bool IsCreated() { return created; }

        public bool Create()
        {
            created = true;
            return true;
        }

        /// <summary>Stand-in only: the pixels, rows from the bottom, made (black) on first use.</summary>
        internal Color[] Pixels
        {
            get
            {
                if (pixels == null || pixels.Length != width * height) pixels = new Color[Math.Max(0, width * height)];
                created = true;
                return pixels;
            }
        }
    }
}
