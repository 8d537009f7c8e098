/*
 * A uScript condition node that copies FacebookDataManager.LoggedIn into a flag on each In. True
 * returns the flag and False its negation, so the outputs reflect the state at the last In call
 * rather than the live state.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeToolTip("Outputs true or false depending upon whether the user logged into the Facebook SDK.")]
[FriendlyName("Logged-In?", "Outputs true or false depending upon whether the user logged into the Facebook SDK.")]
[NodePath("Conditions/Facebook")]
[NodeCopyright("Copyright 2014 by Example Games")]
public class uScriptCon_FB_IsLoggedIn : uScriptLogic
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
      this.loggedIn = FacebookDataManager.LoggedIn;
   }
}
