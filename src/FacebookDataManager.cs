using UnityEngine;

/// <summary>
/// Holds the Facebook data of the session (users, scores, app requests) and answers the login state and the
/// app-activation event through the Facebook SDK.
/// </summary>
public class FacebookDataManager : SingletonMonoBehavior<FacebookDataManager>
{
	readonly SocialDataManager data = new SocialDataManager();

	public SocialDataManager Data
	{
		get { return data; }
	}

	public static bool LoggedIn
	{
		get { return FacebookService.IsLoggedIn; }
	}

	/// <summary>The signed-in user's id, or "" when nobody is signed in.</summary>
	public string LocalUserId
	{
		get { return LoggedIn ? FacebookService.UserId : string.Empty; }
	}

	/// <summary>Sends the app-activation event (install attribution); needs no instance.</summary>
	public static void ActivateApp()
	{
		FacebookService.ActivateApp();
	}
}
