/*
 * Reads challenge totals from the Game Center data manager: the total number of received
 * challenges, the number of loaded users who sent one, and the number who were sent one. Out is
 * always true, so the node never blocks flow.
 */
using UnityEngine;

[FriendlyName("Get Score Challenge Count", "Gets the total count of Score Challenges received from and sent to Game Center users that are currently loaded.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Gets the total count of Score Challenges received from and sent to Game Center users that are currently loaded.")]
public class uScriptAct_GC_GetReceivedChallengeCount : uScriptLogic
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
		[FriendlyName("Received Total", "The total count of Score Challenges received from Game Center users that are currently loaded.")]
		out int requestFromTotal,
		[FriendlyName("Received Count", "The total count of Game Center users that are currently loaded from whom Score Challenges have been received.")]
		out int requestFrom,
		[FriendlyName("Sent Count", "The count of Game Center users that are currently loaded whom have had a Score Challenges sent to them.")]
		out int requestTo
	)
	{
		// All three outputs start at zero so that they are still assigned, and read as zero, when
		// no manager instance exists.
		requestFromTotal = requestFrom = requestTo = 0;

		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			requestFromTotal = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetTotalRequestCount();
			// Note the argument order: the first out receives the sent-to count and the second
			// receives the received-from count.
			SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetUserCountsWithRequest(out requestTo, out requestFrom);
		}
	}
}
