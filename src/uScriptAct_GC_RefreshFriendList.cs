/*
 * Asks the data manager to refresh friend data, optionally bypassing the cache and passing an
 * optional leaderboard id, and shows whether a request was actually made. Refreshing and
 * UsingCache always hold opposite values of the same flag.
 */
using UnityEngine;

[FriendlyName("Refresh Friend List", "Requests an update to the user's Game Center friend list from Game Center if logged in.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Requests an update to the user's Game Center friend list from Game Center if logged in.")]
public class uScriptAct_GC_RefreshFriendList : uScriptLogic
{
	protected bool requestTriggered;

	public bool Refreshing
	{
		get
		{
			return requestTriggered;
		}
	}

	[FriendlyName("Using Cache")]
	public bool UsingCache
	{
		get
		{
			return !requestTriggered;
		}
	}

	public void In
	(
		[FriendlyName("Force Update", "If true, a request will be made to Game Center regardless of whether the local cache has expired. ")]
		bool disregardCaching,
		[FriendlyName("Leaderboard", "The optional Id of the leaderboard within Game Center from which friend scores can be queried."), SocketState(false, false)]
		string leaderboardId
	)
	{
		// Reset first so that a missing manager, or a manager call that returns false, reads as
		// UsingCache instead of the previous call's result.
		requestTriggered = false;

		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			requestTriggered = SingletonMonoBehavior<GameCenterDataManager>.Instance.RequestFriendData(disregardCaching, leaderboardId);
		}
	}
}
