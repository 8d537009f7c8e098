/*
 * A uScript condition node that, on each In, asks the Google Play Games platform instance whether
 * the user is authenticated and stores the answer. The True output returns that flag and False
 * returns its negation.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeToolTip("Outputs true or false depending upon whether the user logged into Google Play Services.")]
[FriendlyName("Logged-In?", "Outputs true or false depending upon whether the user logged into Google Play Services.")]
[NodePath("Conditions/Google Play")]
[NodeCopyright("Copyright 2014 by Example Games")]
public class uScriptCon_GP_IsLoggedIn : uScriptLogic
{
   private bool loggedIn;
   public bool True
   {
      get { return (this.loggedIn); }
   }

   public bool False
   {
      get { return (!this.loggedIn); }
   }

   public void In()
   {
      this.loggedIn = GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated();
   }
}
