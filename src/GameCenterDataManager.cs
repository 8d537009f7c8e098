using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the Game Center data of the session (friends, scores, received challenges, photos) and runs the
/// sign-in, posts, challenges and cache-aware refreshes through Game Center.
/// </summary>
public class GameCenterDataManager : SingletonMonoBehavior<GameCenterDataManager>
{
	/// <summary>Seconds a loaded friend or challenge list counts as fresh.</summary>
	public float cacheLifetime = 300f;

	readonly SocialDataManager data = new SocialDataManager();
	string localPlayerId;
	float friendsLoadedAt = -1f;
	float challengesLoadedAt = -1f;
	string friendsLeaderboardId;

	public SocialDataManager Data
	{
		get { return data; }
	}

	public bool IsLoggedIn
	{
		get { return !string.IsNullOrEmpty(localPlayerId); }
	}

	/// <summary>Signs the local player in; onComplete runs once the attempt ends, whatever its result.</summary>
	public void Login(Action onComplete)
	{
		GameCenterService.Authenticate(playerId =>
		{
			localPlayerId = playerId;
			onComplete();
		});
	}

	/// <summary>Reports the score and records the high score as the local player's; completes also when signed out.</summary>
	public void PostUserScore(int score, int highScore, string leaderboardId, Action onComplete)
	{
		if (!IsLoggedIn)
		{
			onComplete();
			return;
		}
		data.SetHighScore(localPlayerId, highScore);
		GameCenterService.ReportScore(score, leaderboardId, success => onComplete());
	}

	/// <summary>Reports achievement progress (0 to 100) when signed in.</summary>
	public void PostUserAchievementProgress(string achievementId, float progress)
	{
		if (IsLoggedIn)
		{
			GameCenterService.ReportProgress(achievementId, Mathf.Clamp(progress, 0f, 100f));
		}
	}

	/// <summary>Challenges the users to beat the score; sent ids are recorded. onComplete runs once.</summary>
	public void IssueScoreChallenge(int score, string leaderboardId, string message, string[] ids, Action onComplete)
	{
		if (!IsLoggedIn || ids == null || ids.Length == 0)
		{
			onComplete();
			return;
		}
		GameCenterService.IssueChallenge(score, leaderboardId, message, ids, success =>
		{
			if (success)
			{
				foreach (string id in ids)
				{
					data.MarkSent(id);
				}
			}
			onComplete();
		});
	}

	bool CacheFresh(float loadedAt)
	{
		return loadedAt >= 0f && Time.realtimeSinceStartup - loadedAt < cacheLifetime;
	}

	/// <summary>
	/// Loads the friends (and their scores on the leaderboard, if one is given) unless the cache is fresh for the
	/// same leaderboard; tells whether a request was made.
	/// </summary>
	public bool RequestFriendData(bool disregardCaching, string leaderboardId)
	{
		if (!IsLoggedIn || (!disregardCaching && CacheFresh(friendsLoadedAt) && leaderboardId == friendsLeaderboardId))
		{
			return false;
		}
		friendsLoadedAt = Time.realtimeSinceStartup;
		friendsLeaderboardId = leaderboardId;
		GameCenterService.LoadFriends(friends =>
		{
			data.ClearUsers();
			foreach (GameCenterService.Friend friend in friends)
			{
				data.AddUser(friend.Id, friend.Name, friend.Installed);
			}
			if (!string.IsNullOrEmpty(leaderboardId))
			{
				GameCenterService.LoadScores(leaderboardId, scores =>
				{
					foreach (KeyValuePair<string, long> s in scores)
					{
						data.SetHighScore(s.Key, (int)s.Value);
					}
				});
			}
		});
		return true;
	}

	/// <summary>Loads the received challenges unless the cache is fresh; tells whether a request was made.</summary>
	public bool RequestReceivedChallenges(bool disregardCaching)
	{
		if (!IsLoggedIn || (!disregardCaching && CacheFresh(challengesLoadedAt)))
		{
			return false;
		}
		challengesLoadedAt = Time.realtimeSinceStartup;
		GameCenterService.LoadChallenges(challenges =>
		{
			data.ClearReceivedRequests();
			foreach (KeyValuePair<string, long> c in challenges)
			{
				data.AddReceivedRequest(c.Key, (int)c.Value);
			}
		});
		return true;
	}

	/// <summary>Loads the player's photo, caches it and hands it on (null when there is none).</summary>
	public void RequestProfilePic(string id, Action<string, Texture2D> onComplete)
	{
		GameCenterService.LoadPhoto(id, pic =>
		{
			if (pic != null)
			{
				data.SetProfilePic(id, pic);
			}
			onComplete(id, pic);
		});
	}
}
