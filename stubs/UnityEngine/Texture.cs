// Stand-in for the Unity engine's textures: size, wrap mode and a real pixel array (row by row from the bottom).
using System;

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
            texels = new Color[Math.Max(0, w * h)];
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

    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            Allocate(width, height);
            format = textureFormat;
            mipmapCount = mipChain ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(width, height)), 2)) : 1;
        }

        public TextureFormat format { get; private set; }
        public int mipmapCount { get; private set; }

        public Color GetPixel(int x, int y) { return texels[TexelIndex(x, y)]; }
        public void SetPixel(int x, int y, Color color) { texels[TexelIndex(x, y)] = color; }

        /// <summary>Copies the source rectangle of RenderTexture.active to (destX, destY); what lies outside either is not read.</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            RenderTexture rt = RenderTexture.active;
            // With no active render texture this stub copies nothing and leaves the texture as it
            // was, unlike Unity, which then reads from the screen.
            if (rt == null) return;
            int sx = (int)source.x, sy = (int)source.y, w = (int)source.width, h = (int)source.height;
            if (sx < 0 || sy < 0 || sx + w > rt.width || sy + h > rt.height) Debug.LogError("Trying to read pixels out of bounds");
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int rx = sx + x, ry = sy + y, dx = destX + x, dy = destY + y;
                    if (rx < 0 || ry < 0 || rx >= rt.width || ry >= rt.height || dx < 0 || dy < 0 || dx >= width || dy >= height) continue;
                    texels[dy * width + dx] = rt.texels[ry * rt.width + rx];
                }
            }
        }

        /// <summary>Uploads the pixels to the graphics card; the stand-in has none, so nothing changes.</summary>
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
    }

    public partial class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            Allocate(width, height);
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
        /// <summary>
        /// Only Create sets this flag here, so a texture that is made active without Create still
        /// reports false, unlike Unity, which creates the texture the first time it is set active.
        /// </summary>
        public bool IsCreated() { return created; }

        public bool Create()
        {
            created = true;
            return true;
        }
    }
}
