// Stand-in for the Google Play Games SDK (GooglePlayGames.PlayGamesPlatform): records the calls and signs nobody in
// unless a test says so; its callbacks arrive on the next tick.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static PlayGamesPlatform()
        {
            EngineLoop.ResetServices += () => { Instance = new PlayGamesPlatform(); DebugLogEnabled = false; };
        }

        public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();

        public static bool DebugLogEnabled { get; set; }

        /// <summary>Stand-in only: whether the player accepts the next sign-in.</summary>
        public bool SignInSucceeds;

        /// <summary>Stand-in only: the calls made, as "Name arguments".</summary>
        public readonly List<string> Calls = new List<string>();

        bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            Calls.Add("Authenticate");
            bool result = SignInSucceeds;
            ServiceCallbacks.Later(() => { authenticated = result; callback(result); });
        }

        public void SignOut()
        {
            Calls.Add("SignOut");
            authenticated = false;
        }

        public bool IsAuthenticated() { return authenticated; }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Calls.Add("ReportProgress " + achievementID + " " + progress);
            bool result = authenticated;
            ServiceCallbacks.Later(() => callback(result));
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Calls.Add("ReportScore " + score + " " + board);
            bool result = authenticated;
            ServiceCallbacks.Later(() => callback(result));
        }

        public void ShowAchievementsUI() { Calls.Add("ShowAchievementsUI"); }

        public void ShowLeaderboardUI(string leaderboardId) { Calls.Add("ShowLeaderboardUI " + leaderboardId); }
    }
}
