// Stand-in for the Unity engine's Texture2D: a real pixel array, read back from RenderTexture.active.
namespace UnityEngine
{
    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) { Allocate(width, height); }

        public Color GetPixel(int x, int y) { return texels[TexelIndex(x, y)]; }

        public void SetPixel(int x, int y, Color color) { texels[TexelIndex(x, y)] = color; }

        /// <summary>Copies a region of the active render texture to (destX, destY); pixels outside either texture are skipped.</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            RenderTexture src = RenderTexture.active;
            if (src == null) return;
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    int sx = (int)source.x + x, sy = (int)source.y + y, dx = destX + x, dy = destY + y;
                    if (sx < 0 || sy < 0 || sx >= src.width || sy >= src.height || dx < 0 || dy < 0 || dx >= width || dy >= height) continue;
                    texels[dy * width + dx] = src.texels[sy * src.width + sx];
                }
            }
        }
    }
}
