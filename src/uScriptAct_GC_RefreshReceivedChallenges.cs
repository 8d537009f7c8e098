/*
 * Asks the data manager to refresh received score challenges, optionally bypassing the cache, and
 * reports through Refreshing or UsingCache whether a request was made; the two are always
 * opposite.
 */
using UnityEngine;

[FriendlyName("Refresh Score Challenges", "Requests an update to the user's received Game Center Score Challenge list from Game Center if logged in.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Requests an update to the user's received Game Center Score Challenge list from Game Center if logged in.")]
public class uScriptAct_GC_RefreshReceivedChallenges : uScriptLogic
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
		[FriendlyName("Force Update", "If true, a request will be made to Facebook regardless of whether the local cache has expired. ")]
		bool disregardCaching
	)
	{
		// Cleared before the call so that, without a manager instance, the node reports UsingCache
		// rather than the previous call's result.
		requestTriggered = false;

		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			requestTriggered = SingletonMonoBehavior<GameCenterDataManager>.Instance.RequestReceivedChallenges(disregardCaching);
		}
	}
}
