/*
 * Reports progress toward a Google Play achievement and raises Succeed or Failed from the
 * ReportProgress callback. In always sets immediateOut, so Out fires, but it calls ReportProgress
 * only when the platform instance exists and the user is authenticated; otherwise neither event
 * fires. The callback clears immediateOut after raising its event, and OnDisable clears it too.
 */
using System;
using GooglePlayGames;
using UnityEngine;

[NodeToolTip("Posts an update to the user's progress towards a Google Play Services achievement if the user is currently logged in.")]
[NodePath("Actions/Google Play")]
[FriendlyName("Post User Achievement", "Posts an update to the user's progress towards a Google Play Services achievement if the user is currently logged in.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GP_PostUserAchievementProgress : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, System.EventArgs args);
	private bool immediateOut = false;

   /// <summary>
   /// True from In until the callback or OnDisable resets it.
   /// </summary>
   public bool Out { get{ return immediateOut; } }

   public void In( [FriendlyName("Achievement", "The id of the Google Play Services Achievement to which the progress pertains.")] string achievementId, [FriendlyName("Progress", "The user's progress towards the specified Google Play Services achievement. The valid range is between 0.0 and 100.0")] float progress )
	{
		immediateOut = true;
		// The progress value is passed unchanged; nothing here clamps it to the 0 to 100 range
		// given in the socket text.
		if(null != (PlayGamesPlatform.Instance) && PlayGamesPlatform.Instance.IsAuthenticated())
		{
			PlayGamesPlatform.Instance.ReportProgress(achievementId, progress, OnPostComplete);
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
	/// No flag guards this callback, so a result that arrives after OnDisable still raises an
	/// event.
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
