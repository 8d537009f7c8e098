/*
 * Outputs the local user's id as an empty string on every call without reading any login state.
 * Out is always true.
 */
using UnityEngine;

[NodePath("Actions/Game Center")]
[NodeToolTip("Gets the identifier of the local Gane Center user if currently logged in.")]
[FriendlyName("Get Local User's Id", "Gets the identifier of the local Gane Center user if currently logged in.")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
public class uScriptAct_GC_GetUserId : uScriptLogic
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
		[FriendlyName("User Id", "The identifier for the local Game Center user if logged in. ")]
		out string id
	)
	{
		id = string.Empty;
	}
}
