// Stand-in for the Unity engine's Graphics: Blit copies pixels (nearest sample) into a render texture.
namespace UnityEngine
{
    public static partial class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest)
        {
            if (dest == null) return;
            for (int y = 0; y < dest.height; y++)
            {
                for (int x = 0; x < dest.width; x++)
                {
                    dest.texels[y * dest.width + x] = source.texels[(y * source.height / dest.height) * source.width + x * source.width / dest.width];
                }
            }
        }
    }
}
