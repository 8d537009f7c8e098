// Stand-in for the Unity engine's SystemInfo: the graphics device of an Android player, settable for tests.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public static partial class SystemInfo
    {
        static SystemInfo()
        {
            Reset();
            EngineLoop.ResetServices += Reset;
        }

        /// <summary>The graphics API in use; Null when the player runs without a graphics device.</summary>
        public static GraphicsDeviceType graphicsDeviceType { get; set; }
        public static string graphicsDeviceName { get; set; }
        public static string graphicsDeviceVersion { get; set; }
        public static int graphicsMemorySize { get; set; }
        public static int graphicsShaderLevel { get; set; }

        static void Reset()
        {
            graphicsDeviceType = GraphicsDeviceType.OpenGLES3;
            graphicsDeviceName = "Stand-in GPU";
            graphicsDeviceVersion = "OpenGL ES 3.0";
            graphicsMemorySize = 512;
            graphicsShaderLevel = 45;
        }
    }
}
