// Stand-in for the Unity engine's SystemInfo: the shader level of the stand-in device, settable by tests.
namespace UnityEngine
{
    public static partial class SystemInfo
    {
        static readonly bool shaderLevelResetHooked = HookShaderLevelReset();

        static bool HookShaderLevelReset()
        {
            EngineLoop.ResetServices += () => graphicsShaderLevel = 45;
            return true;
        }

        public static int graphicsShaderLevel { get; set; } = 45;
    }
}
