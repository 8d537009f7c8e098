/*
 * Maps an index in one of the manager's sorted user lists, selected by listType, to that user's
 * id. Out is always true.
 */
using UnityEngine;

[FriendlyName("Get User Id From Index", "Gets the identifier of the Game Center user at the specified index with the currently loaded user list.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Gets the identifier of the Game Center user at the specified index with the currently loaded user list.")]
public class uScriptAct_GC_GetUserIdFromIndex : uScriptLogic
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
		[FriendlyName("User Index", "The index of the user within the loaded user list. ")]
		int index,
		[FriendlyName("List Type", "The type of sorted list to which the User Index is applicable. "), SocketState(false, false)]
		SocialDataManager.UserListType listType,
		[FriendlyName("User Id", "The identifier for the Game Center user. ")]
		out string id
	)
	{
		// The result is an empty string when no manager instance exists; otherwise
		// GetUserIdAtIndex decides the value for the given index and list type.
		id = string.Empty;

		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			id = SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetUserIdAtIndex(index, listType);
		}
	}
}
