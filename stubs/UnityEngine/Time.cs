// Stand-in for the Unity engine's Time: game time follows the host's ticks, real time the wall clock.
using System.Diagnostics;

namespace UnityEngine
{
    public static partial class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        /// <summary>The game time one tick advances (scaled by timeScale).</summary>
        public static float tickLength = 1f / 60f;
        public static float timeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

        internal static void Advance()
        {
            frameCount++;
            deltaTime = tickLength * timeScale;
            time += deltaTime;
        }

        internal static void ResetClock()
        {
            time = deltaTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }
}
