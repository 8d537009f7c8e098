/*
 * Posts a score and a high score for a leaderboard through the data manager, and raises Finished
 * once the manager's callback arrives. Out is always true, so flow also continues immediately.
 * SetParent stores the owning GameObject that gates the callback.
 */
using System;
using UnityEngine;

[FriendlyName("Post User Score", "Posts a user score to Game Center if the user is currently logged in.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Posts a user score to Game Center if the user is currently logged in.")]
public class uScriptAct_GC_PostUserScore : uScriptLogic
{
	/// <summary>
	/// Recorded by SetParent; Finished is raised only while this object is non-null and active in
	/// the hierarchy.
	/// </summary>
	private GameObject owner;

	public bool Out
	{
		get
		{
			return true;
		}
	}

	[FriendlyName("Finished")]
    public event uScriptEventHandler Finished;

	public void In
	(
		[FriendlyName("Score", "The score to be posted to Game Center on the user's behalf.")]
		int score,
		[FriendlyName("High Score", "The high score to be posted to Game Center on the user's behalf.")]
		int highScore,
		[FriendlyName("Leaderboard", "The Id of the leaderboard within Game Center to which the score is associated.")]
		string leaderboardId
	)
	{
		// With no manager instance there is no post and no Finished event.
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			SingletonMonoBehavior<GameCenterDataManager>.Instance.PostUserScore(score, highScore, leaderboardId, OnPostComplete);
		}
	}

	public override void SetParent(GameObject parent)
	{
		owner = parent;
	}

	private void OnPostComplete()
	{
		// Drops the completion if the owner was deactivated or destroyed before the callback, or
		// if there is no subscriber.
		if (owner != null && owner.activeInHierarchy && Finished != null)
		{
			Finished(this, new EventArgs());
		}
	}

	public delegate void uScriptEventHandler(object sender, System.EventArgs args);
}
