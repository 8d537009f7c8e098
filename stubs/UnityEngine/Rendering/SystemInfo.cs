// Stand-in for the Unity engine's SystemInfo: the device's facts, settable for tests.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public sealed partial class SystemInfo
    {
        static SystemInfo() { EngineLoop.ResetServices += () => graphicsDeviceType = GraphicsDeviceType.OpenGLES3; }

        /// <summary>Settable: the graphics API in use; Null when the player runs without a graphics device.</summary>
        public static GraphicsDeviceType graphicsDeviceType { get; set; } = GraphicsDeviceType.OpenGLES3;
    }
}
