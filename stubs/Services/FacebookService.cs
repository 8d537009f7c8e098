// Stand-in for the Facebook SDK as FacebookDataManager asks it: the login state with the user's id and name, the
// app-activation event, and the graph queries for the friends, the app scores, the received app requests and the
// users a request was sent to. Nobody is signed in and every list is empty unless a test says so; the queries
// answer on the next tick, empty while nobody is signed in; nothing is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class FacebookService
{
    /// <summary>A friend as the friends query lists it.</summary>
    public class Friend
    {
        public string Id;
        public string Name;
        public bool Installed;
    }

    static FacebookService()
    {
        EngineLoop.ResetServices += () =>
        {
            UserId = UserName = null;
            Activations = 0;
            Friends.Clear();
            Scores.Clear();
            ReceivedRequests.Clear();
            SentRequests.Clear();
        };
    }

    /// <summary>Settable by tests: the id and name of the signed-in user; UserId is null when nobody is.</summary>
    public static string UserId;
    public static string UserName;
    public static readonly List<Friend> Friends = new List<Friend>();
    /// <summary>Settable by tests: the app scores by user id, the signed-in user's among them.</summary>
    public static readonly Dictionary<string, int> Scores = new Dictionary<string, int>();
    /// <summary>Settable by tests: received app requests as (sender id, value), and the ids a request was sent to.</summary>
    public static readonly List<KeyValuePair<string, int>> ReceivedRequests = new List<KeyValuePair<string, int>>();
    public static readonly List<string> SentRequests = new List<string>();

    /// <summary>How many activation events were sent.</summary>
    public static int Activations;

    public static bool IsLoggedIn { get { return !string.IsNullOrEmpty(UserId); } }

    public static void ActivateApp() { Activations++; }

    public static void LoadFriends(Action<Friend[]> callback)
    {
        ServiceCallbacks.Later(() => callback(IsLoggedIn ? Friends.ToArray() : new Friend[0]));
    }

    public static void LoadScores(Action<KeyValuePair<string, int>[]> callback)
    {
        ServiceCallbacks.Later(() => callback(IsLoggedIn ? Scores.ToArray() : new KeyValuePair<string, int>[0]));
    }

    public static void LoadAppRequests(Action<KeyValuePair<string, int>[], string[]> callback)
    {
        ServiceCallbacks.Later(() => callback(IsLoggedIn ? ReceivedRequests.ToArray() : new KeyValuePair<string, int>[0], IsLoggedIn ? SentRequests.ToArray() : new string[0]));
    }
}
