// Stand-in for the Unity engine's SystemInfo: the shader level of the stand-in device, settable.
namespace UnityEngine
{
    public static partial class SystemInfo
    {
        public static int graphicsShaderLevel { get; set; } = 45;
    }
}
