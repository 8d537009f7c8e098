// Stand-in for the Unity engine's SystemInfo: the graphics device of an Android player, settable for tests.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public static partial class SystemInfo
    {
        static SystemInfo() { EngineLoop.ResetServices += Reset; }

        /// <summary>The graphics API in use; Null when the player runs without a graphics device.</summary>
        public static GraphicsDeviceType graphicsDeviceType { get; set; } = GraphicsDeviceType.OpenGLES3;
        public static string graphicsDeviceName { get; set; } = "Stand-in GPU";
        public static string graphicsDeviceVersion { get; set; } = "OpenGL ES 3.0";
        public static int graphicsMemorySize { get; set; } = 512;
        public static int graphicsShaderLevel { get; set; } = 45;

        static void Reset()
        {
            graphicsDeviceType = GraphicsDeviceType.OpenGLES3;
            graphicsShaderLevel = 45;
        }
    }
}
