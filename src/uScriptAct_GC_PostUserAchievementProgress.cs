/*
 * Forwards an achievement id and a progress value to the data manager and continues at once
 * through Out, which is always true. No completion or failure is reported back.
 */
using UnityEngine;

[FriendlyName("Post User Achievement", "Posts an update to the user's progress towards a Game Center achievement if the user is currently logged in.")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodePath("Actions/Game Center")]
[NodeToolTip("Posts an update to the user's progress towards a Game Center achievement if the user is currently logged in.")]
public class uScriptAct_GC_PostUserAchievementProgress : uScriptLogic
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
		[FriendlyName("Achievement", "The id of the Game Center Achievement to which the progress pertains.")]
		string achievementId,
		[FriendlyName("Progress", "The user's progress towards the specified Game Center achievement. The valid range is between 0.0 and 100.0")]
		float progress
	)
	{
		// Without a manager instance the post is skipped. The progress value is passed on exactly
		// as given, with no clamping to a range here.
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			SingletonMonoBehavior<GameCenterDataManager>.Instance.PostUserAchievementProgress(achievementId, progress);
		}
	}
}
