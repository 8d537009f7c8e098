// Stand-in for the Unity engine's Screen: the player's window and display, settable for tests.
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
        public static Resolution currentResolution { get; set; }

        static void Reset()
        {
            width = 1920;
            height = 1080;
            currentResolution = new Resolution { width = 1920, height = 1080, refreshRate = 60 };
        }
    }
}
