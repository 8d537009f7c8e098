/*
 * A uScript condition node whose In input stores a Game Center logged-in flag, which In sets to
 * false. The True output returns that flag and False returns its negation.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeCopyright("Copyright 2014 by Example Games")]
[FriendlyName("Logged-In?", "Outputs true or false depending upon whether the user logged into Game Center.")]
[NodePath("Conditions/Game Center")]
[NodeToolTip("Outputs true or false depending upon whether the user logged into Game Center.")]
public class uScriptCon_GC_IsLoggedIn : uScriptLogic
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
      this.loggedIn = false;
   }
}
