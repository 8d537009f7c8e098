/*
 * Returns the value of the received score challenge at a given index in the data manager's loaded
 * list, passing flow straight through Out.
 */
using UnityEngine;

[FriendlyName("Get Score Challenge Value", "Gets the value associated with an Score Challenge received from a Game Center user that is currently loaded.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Gets the value associated with a Score Challenge received from a Game Center user that is currently loaded.")]
public class uScriptAct_GC_GetReceivedChallengeValueAtIndex : uScriptLogic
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
		[FriendlyName("User Index", "The index of the user within the loaded list of recevied Score Challenge. ")]
		int index,
		[FriendlyName("Received Value", "The value associated with the received Score Challenge at the specified index within the received Score Challenge list.")]
		out int requestValue
	)
	{
		// Defaults to 0 so the out parameter is assigned even without a manager instance; how an
		// out-of-range index is handled is up to GetRequestValueAtIndex.
		requestValue = 0;

		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			requestValue = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetRequestValueAtIndex(index);
		}
	}
}
