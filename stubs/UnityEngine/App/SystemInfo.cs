// Stand-in for the Unity engine's SystemInfo: the graphics device of an Android player, settable by tests.
namespace UnityEngine
{
    public static partial class SystemInfo
    {
        public static string graphicsDeviceName { get; set; } = "Stand-in GPU";
        public static string graphicsDeviceVersion { get; set; } = "OpenGL ES 3.0";
        public static int graphicsMemorySize { get; set; } = 512;
        /// <summary>Null when running headless.</summary>
        public static Rendering.GraphicsDeviceType graphicsDeviceType { get; set; } = Rendering.GraphicsDeviceType.OpenGLES3;

        static SystemInfo()
        {
            EngineLoop.ResetServices += () => graphicsDeviceType = Rendering.GraphicsDeviceType.OpenGLES3;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType
    {
        Direct3D11 = 2, Null = 4, OpenGLES2 = 8, OpenGLES3 = 11, Metal = 16, OpenGLCore = 17, Direct3D12 = 18, Vulkan = 21
    }
}
