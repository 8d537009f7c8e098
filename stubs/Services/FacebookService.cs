// Stand-in for the Facebook SDK as FacebookDataManager asks it: the login state with the user's id, and the
// app-activation event. Nobody is signed in unless a test says so; nothing is sent.
using UnityEngine;

public static class FacebookService
{
    static FacebookService()
    {
        EngineLoop.ResetServices += () => { UserId = null; Activations = 0; };
    }

    /// <summary>Settable by tests: the id of the signed-in user, or null when nobody is.</summary>
    public static string UserId;

    /// <summary>How many activation events were sent.</summary>
    public static int Activations;

    public static bool IsLoggedIn { get { return !string.IsNullOrEmpty(UserId); } }

    public static void ActivateApp() { Activations++; }
}
