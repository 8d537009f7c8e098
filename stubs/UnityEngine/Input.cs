// Stand-in for the Unity engine's Input: device input values, settable by tests.
namespace UnityEngine
{
    public static partial class Input
    {
        public static int touchCount { get; set; }
        public static bool touchSupported { get; set; }

        /// <summary>Stand-in only: the names of the connected joysticks.</summary>
        public static string[] joystickNames = new string[0];

        public static string[] GetJoystickNames() { return joystickNames; }

        static Input()
        {
            EngineLoop.ResetServices += () => { touchCount = 0; touchSupported = false; joystickNames = new string[0]; };
        }
    }
}
