/*
 * Signs the user out of Google Play Games when the PlayGamesPlatform instance exists; Out always
 * returns true.
 */
using UnityEngine;
using GooglePlayGames;

[NodeToolTip("Triggers the user log-out for the Google Play SDK.")]
[NodePath("Actions/Google Play")]
[FriendlyName("Log-Out", "Triggers the user log-out for the Google Play SDK.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GP_Logout : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In(  )
   {
		if(null != (PlayGamesPlatform.Instance))
		{
			PlayGamesPlatform.Instance.SignOut();
		}
   }

	
}
