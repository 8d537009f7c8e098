/*
 * Opens the Google Play achievements UI only when the platform instance exists and the user is
 * authenticated; otherwise In does nothing. Out is true either way, so the graph continues whether
 * or not the UI opened.
 */
using UnityEngine;
using GooglePlayGames;

[NodeToolTip("Triggers the opening of the Google Play achievement display if the user is currently logged in.")]
[NodePath("Actions/Google Play")]
[FriendlyName("Display Achievements", "Triggers the opening of the Google Play achievement display if the user is currently logged in.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GP_ShowAchievementDisplay : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In(  )
   {
		if(null != (PlayGamesPlatform.Instance) && PlayGamesPlatform.Instance.IsAuthenticated())
		{
			PlayGamesPlatform.Instance.ShowAchievementsUI();
		}
   }

	
}
