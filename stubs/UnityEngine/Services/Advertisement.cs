// Stand-in for Unity Ads (UnityEngine.Advertisements.Advertisement): supported, Initialize records its arguments,
// and no placement is ready unless a test readies it.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static partial class Advertisement
    {
        static readonly HashSet<string> readyPlacements = new HashSet<string>();
        /// <summary>Stand-in only: the game id and test mode Initialize was given, and the placements shown.</summary>
        public static string GameId;
        public static bool TestMode;
        public static readonly List<string> Shown = new List<string>();

        public static bool isSupported { get { return true; } }
        public static bool isInitialized { get; private set; }
        public static bool debugMode { get; set; }

        static Advertisement()
        {
            EngineLoop.ResetServices += () =>
            {
                readyPlacements.Clear();
                Shown.Clear();
                GameId = null;
                TestMode = debugMode = isInitialized = false;
            };
        }

        public static void Initialize(string gameId, bool testMode)
        {
            GameId = gameId;
            TestMode = testMode;
            isInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized && readyPlacements.Contains(placementId);
        }

        public static void Show(string placementId) { Shown.Add(placementId); }

        /// <summary>Stand-in only: the service has an ad ready for the placement.</summary>
        public static void SetReady(string placementId) { readyPlacements.Add(placementId); }
    }
}
