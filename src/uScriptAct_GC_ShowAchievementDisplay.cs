/*
 * In has an empty body and Out is always true, so triggering this node only passes flow onward and
 * calls nothing in the data manager.
 */
using UnityEngine;

[FriendlyName("Display Achievements", "Triggers the opening of the Game Center achievements display if the user is currently logged in")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Triggers the opening of the Game Center achievements display if the user is currently logged in.")]
public class uScriptAct_GC_ShowAchievementDisplay : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In()
	{
	}
}
