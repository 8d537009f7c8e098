// Stand-in for the Unity engine's GL: the GPU projection of an OpenGL-style player is the projection itself.
namespace UnityEngine
{
    public static partial class GL
    {
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture) { return proj; }
    }
}
