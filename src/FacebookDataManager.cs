using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the Facebook data of the session (users, scores, app requests), loaded through the Facebook SDK whenever
/// the signed-in user changes and empty while nobody is signed in, and answers the login state and the
/// app-activation event.
/// </summary>
public class FacebookDataManager : SingletonMonoBehavior<FacebookDataManager>
{
	SocialDataManager data = new SocialDataManager();
	string loadedFor = string.Empty;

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

	/// <summary>Starts the data afresh when the signed-in user changes, and loads it while somebody is signed in.</summary>
	void Update()
	{
		string userId = LocalUserId;
		if (userId == loadedFor)
		{
			return;
		}
		loadedFor = userId;
		data = new SocialDataManager();
		if (userId.Length > 0)
		{
			Load(data, userId);
		}
	}

	/// <summary>Fills target with the signed-in user and the friends, then their app scores, and the app requests.</summary>
	static void Load(SocialDataManager target, string userId)
	{
		FacebookService.LoadFriends(friends =>
		{
			target.AddUser(userId, FacebookService.UserName, true);
			foreach (FacebookService.Friend friend in friends)
			{
				target.AddUser(friend.Id, friend.Name, friend.Installed);
			}
			FacebookService.LoadScores(scores =>
			{
				foreach (KeyValuePair<string, int> s in scores)
				{
					target.SetHighScore(s.Key, s.Value);
				}
			});
		});
		FacebookService.LoadAppRequests((received, sent) =>
		{
			foreach (KeyValuePair<string, int> r in received)
			{
				target.AddReceivedRequest(r.Key, r.Value);
			}
			foreach (string id in sent)
			{
				target.MarkSent(id);
			}
		});
	}
}
