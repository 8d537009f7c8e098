// Stand-in for the Unity engine's Screen: the player's screen size and density, settable for tests.
namespace UnityEngine
{
    public static partial class Screen
    {
        public static int width { get; set; } = 800;
        public static int height { get; set; } = 600;
        /// <summary>0 when the device does not report it, as in Unity.</summary>
        public static float dpi { get; set; }

        static Screen()
        {
            EngineLoop.ResetServices += () => { width = 800; height = 600; dpi = 0f; };
        }
    }
}
