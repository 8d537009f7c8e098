/*
 * Opens the Google Play leaderboard UI for a given leaderboard id when the platform instance
 * exists and the user is authenticated; Out always returns true.
 */
using UnityEngine;
using GooglePlayGames;

[NodeToolTip("Triggers the opening of the Google Play leaderboard display if the user is currently logged in.")]
[NodePath("Actions/Google Play")]
[FriendlyName("Display Leaderboard", "Triggers the opening of the Google Play leaderboard display if the user is currently logged in.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GP_ShowLeaderboardDisplay : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Leaderboard", "The Id of the leaderboard within Google Play to which the score to beat is associated.")] string leaderboardId )
   {
		// leaderboardId is forwarded unchecked, so a null or empty id reaches ShowLeaderboardUI as
		// it is.
		if(null != (PlayGamesPlatform.Instance) && PlayGamesPlatform.Instance.IsAuthenticated())
		{
			PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboardId);
		}
   }
}
