/*
 * Sends a Game Center score challenge for a leaderboard score to a list of user ids through the
 * data manager, and raises Finished when the manager calls back. Out is always true, so flow also
 * continues immediately on In, whatever the outcome of the send. SetParent records the owning
 * GameObject, which gates the callback.
 */
using System;
using UnityEngine;

[FriendlyName("Issue Score Challenge", "Issues a Game Center challenge to a user to beat the local user's score if they is currently logged in.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Issues a Game Center challenge to a user to beat the local user's score if they is currently logged in.")]
public class uScriptAct_GC_IssueScoreChallenge : uScriptLogic
{
	/// <summary>
	/// Set through SetParent; while it is null or inactive in the hierarchy, completion callbacks
	/// raise nothing.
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
		[FriendlyName("Score", "The score to beat as require by the Game Center challenge.")]
		int score,
		[FriendlyName("Leaderboard", "The Id of the leaderboard within Game Center to which the score to beat is associated.")]
		string leaderboardId,
		[FriendlyName("Message", "The message to be associated with the Game Center challenge.")]
		string message,
		[FriendlyName("User Ids", "A list of users to include on the Game Center challenge.")]
		string[] ids
	)
	{
		// Without a manager instance nothing is sent and Finished never fires.
		if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
		{
			SingletonMonoBehavior<GameCenterDataManager>.Instance.IssueScoreChallenge(score, leaderboardId, message, ids, OnSendComplete);
		}
	}

	public override void SetParent(GameObject parent)
	{
		owner = parent;
	}

	private void OnSendComplete()
	{
		// Finished is raised only if the owning object is still active and there is a subscriber,
		// so a callback that arrives after the owner was deactivated is dropped.
		if (owner != null && owner.activeInHierarchy && Finished != null)
		{
			Finished(this, new EventArgs());
		}
	}

	public delegate void uScriptEventHandler(object sender, System.EventArgs args);
}
