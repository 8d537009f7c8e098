/*
 * Reports how many Game Center users are loaded and how many of them have installed the app,
 * reading both counts in one call to the data manager. Out is always true.
 */
using UnityEngine;

[NodeToolTip("Gets the total count of Game Center users that are currently loaded. Optionally provides the count of the users that have installed this app.")]
[FriendlyName("Get User Count", "Gets the total count of Game Center users that are currently loaded. Optionally provides the count of the users that have installed this app.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
public class uScriptAct_GC_GetUserCount : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In
	(
		[FriendlyName("Friend Count", "The total count of the Game Center users that are currently loaded. ")]
		out int total,
		[FriendlyName("Installed Count", "The total count of the Game Center users that have installed this app and are currently loaded.")]
		out int installed
	)
	{
		// Both counts default to zero when no manager instance exists, because out parameters must
		// be assigned on every path.
		total = installed = 0;

		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetUserCounts(out total, out installed);
		}
	}
}
