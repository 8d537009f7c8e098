// Stand-in for Game Center as GameCenterDataManager asks it: sign-in, friends and their leaderboard scores,
// received challenges, player photos, score and achievement reports, challenges. Nobody signs in, no friends,
// nothing received, unless a test says so; it records the calls and answers on the next tick.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameCenterService
{
    /// <summary>A friend as Game Center lists it, with the scores per leaderboard id.</summary>
    public class Friend
    {
        public string Id;
        public string Name;
        public bool Installed;
        public Dictionary<string, long> Scores = new Dictionary<string, long>();
    }

    static GameCenterService()
    {
        EngineLoop.ResetServices += () =>
        {
            PlayerId = null;
            authenticated = false;
            Friends.Clear();
            ReceivedChallenges.Clear();
            Photos.Clear();
            Calls.Clear();
        };
    }

    /// <summary>Settable by tests: the player signed in on the device, or null when nobody is.</summary>
    public static string PlayerId;
    public static readonly List<Friend> Friends = new List<Friend>();
    /// <summary>Settable by tests: received challenges as (sender id, score to beat).</summary>
    public static readonly List<KeyValuePair<string, long>> ReceivedChallenges = new List<KeyValuePair<string, long>>();
    public static readonly Dictionary<string, Texture2D> Photos = new Dictionary<string, Texture2D>();
    /// <summary>The calls made, as "Name arguments".</summary>
    public static readonly List<string> Calls = new List<string>();

    static bool authenticated;

    /// <summary>Answers the signed-in player's id, or null when nobody signs in.</summary>
    public static void Authenticate(Action<string> callback)
    {
        Calls.Add("Authenticate");
        ServiceCallbacks.Later(() => { authenticated = !string.IsNullOrEmpty(PlayerId); callback(authenticated ? PlayerId : null); });
    }

    public static void LoadFriends(Action<Friend[]> callback)
    {
        Calls.Add("LoadFriends");
        ServiceCallbacks.Later(() => callback(authenticated ? Friends.ToArray() : new Friend[0]));
    }

    public static void LoadScores(string leaderboardId, Action<KeyValuePair<string, long>[]> callback)
    {
        Calls.Add("LoadScores " + leaderboardId);
        List<KeyValuePair<string, long>> scores = new List<KeyValuePair<string, long>>();
        foreach (Friend f in Friends)
        {
            if (authenticated && f.Scores.TryGetValue(leaderboardId, out long s)) scores.Add(new KeyValuePair<string, long>(f.Id, s));
        }
        ServiceCallbacks.Later(() => callback(scores.ToArray()));
    }

    public static void LoadChallenges(Action<KeyValuePair<string, long>[]> callback)
    {
        Calls.Add("LoadChallenges");
        ServiceCallbacks.Later(() => callback(authenticated ? ReceivedChallenges.ToArray() : new KeyValuePair<string, long>[0]));
    }

    public static void LoadPhoto(string playerId, Action<Texture2D> callback)
    {
        Calls.Add("LoadPhoto " + playerId);
        ServiceCallbacks.Later(() => callback(Photos.TryGetValue(playerId, out Texture2D pic) ? pic : null));
    }

    public static void ReportScore(long score, string leaderboardId, Action<bool> callback)
    {
        Calls.Add("ReportScore " + score + " " + leaderboardId);
        ServiceCallbacks.Later(() => callback(authenticated));
    }

    public static void ReportProgress(string achievementId, double percent)
    {
        Calls.Add("ReportProgress " + achievementId + " " + percent);
    }

    public static void IssueChallenge(long score, string leaderboardId, string message, string[] playerIds, Action<bool> callback)
    {
        Calls.Add("IssueChallenge " + score + " " + leaderboardId + " " + message + " " + string.Join(",", playerIds));
        ServiceCallbacks.Later(() => callback(authenticated));
    }
}
