/*
 * Posts a score to a Google Play leaderboard and raises Succeed or Failed from the ReportScore
 * callback. The post happens only when the platform instance exists and the user is authenticated;
 * otherwise neither event fires. Out is set on every In and cleared by the callback or by
 * OnDisable.
 */
using System;
using GooglePlayGames;
using UnityEngine;

[NodeToolTip("Posts a user score to Google Play Services if the user is currently logged in.")]
[NodePath("Actions/Google Play")]
[FriendlyName("Post User Score", "Posts a user score to Google Play Services if the user is currently logged in.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GP_PostUserScore : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, System.EventArgs args);

	private bool immediateOut = false;
   public bool Out { get{ return immediateOut; } }

   public void In( [FriendlyName("Score", "The score to be posted to Google Play on the user's behalf.")] int score, [FriendlyName("High Score", "The high score to be posted to Google Play on the user's behalf.")] int highScore, [FriendlyName("Leaderboard", "The Id of the leaderboard within Google Play to which the score is associated.")] string leaderboardId )
   {
		// Set before the authentication check, so Out fires even when nothing is posted.
		immediateOut = true;

		if(null != (PlayGamesPlatform.Instance) && PlayGamesPlatform.Instance.IsAuthenticated())
		{
			// The score and leaderboard id are sent as given; an empty leaderboard id is not
			// checked here.
			PlayGamesPlatform.Instance.ReportScore(score, leaderboardId, OnPostComplete);
		}
   }

	[FriendlyName("Succeed")]
	public event uScriptEventHandler PostSucceed;

	[FriendlyName("Failed")]
	public event uScriptEventHandler PostFailed;

	public void OnDisable()
	{
		immediateOut = false;
	}

	/// <summary>
	/// No flag guards this callback, so a result that arrives after OnDisable still raises an event
	/// before immediateOut is cleared.
	/// </summary>
	private void OnPostComplete(bool result)
	{
		if(result)
		{
			if(PostSucceed != null)
			{
				PostSucceed(this, System.EventArgs.Empty);
			}
		}
		else if(PostFailed != null)
		{
			PostFailed(this, System.EventArgs.Empty);
		}
		immediateOut = false;
	}
}
