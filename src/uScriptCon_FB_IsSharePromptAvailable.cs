/*
 * A uScript condition node that, on In, stores whether WELTAREXNativeSocialSharingInterface
 * reports that it can post to Facebook. The True output returns that flag and False returns its
 * negation.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodePath("Conditions/Facebook")]
[FriendlyName("Share Prompt Available?", "Outputs true or false depending upon whether the platform specific Share Prompt for Facebook can be opened.")]
[NodeToolTip("Outputs true or false depending upon whether the platform specific Share Prompt for Facebook can be opened.")]
[NodeCopyright("Copyright 2014 by Example Games")]
public class uScriptCon_FB_IsSharePromptAvailable : uScriptLogic
{
   private bool promptAvailable;
   public bool True
   {
      get { return (this.promptAvailable); }
   }

   public bool False
   {
      get { return (!this.promptAvailable); }
   }

   public void In()
   {
      // The value is sampled once per In call, so both outputs keep the old answer until In runs
      // again.
      this.promptAvailable = WELTAREXNativeSocialSharingInterface.CanPostToFacebook();
   }
}
