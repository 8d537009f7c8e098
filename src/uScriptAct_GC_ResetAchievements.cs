/*
 * In has an empty body, so firing it only passes flow to Out, which is always true; no achievement
 * data is read or changed by this code.
 */
using UnityEngine;

[FriendlyName("Resets Achievements", "Resets progress for all Game Center achievements for the local user.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Resets progress for all Game Center achievements for the local user.")]
public class uScriptAct_GC_ResetAchievements : uScriptLogic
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
