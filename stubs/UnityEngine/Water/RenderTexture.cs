// Stand-in for the Unity engine's RenderTexture: a pixel array and the active target.
namespace UnityEngine
{
    public partial class RenderTexture : Texture
    {
        static RenderTexture() { EngineLoop.ResetServices += () => active = null; }

        public static RenderTexture active { get; set; }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            Allocate(width, height);
            this.depth = depth;
            this.format = format;
        }
    }
}
