// Stand-in for the Unity engine's RenderTexture: a pixel array and the active target.
namespace UnityEngine
{
    public partial class RenderTexture : Texture
    {
        static readonly bool activeResetHooked = HookActiveReset();

        static bool HookActiveReset()
        {
            EngineLoop.ResetServices += () => active = null;
            return true;
        }

        public static RenderTexture active { get; set; }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            Allocate(width, height);
        }
    }
}
