// Stand-in for the Unity engine's Screen: the player's display, settable for tests.
namespace UnityEngine
{
    public static partial class Screen
    {
        static Screen()
        {
            Reset();
            EngineLoop.ResetServices += Reset;
        }

        public static int width { get; set; }
        public static int height { get; set; }
        /// <summary>0 when the device does not report it, as in Unity.</summary>
        public static float dpi { get; set; }
        public static Resolution currentResolution { get; set; }

        static void Reset()
        {
            width = 1920;
            height = 1080;
            dpi = 0f;
            currentResolution = new Resolution { width = 1920, height = 1080, refreshRate = 60 };
        }
    }
}
