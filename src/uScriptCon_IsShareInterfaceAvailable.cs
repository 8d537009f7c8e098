/*
 * Queries WELTAREXNativeSocialSharingInterface.CanOpenShareInterface when In runs and stores the
 * answer. True and False read that stored value, which is false before any In call.
 */
using UnityEngine;

[NodePath("Conditions/Social")]

[NodeCopyright("Copyright 2016 by Brightleaf Studio")]
[NodeToolTip("Outputs true or false depending upon whether the platform specific, multi-purpose Sharing Interface can be opened.")]
[FriendlyName("Share Interface Available?", "Outputs true or false depending upon whether the platform specific, multi-purpose Sharing Interface can be opened.")]
public class uScriptCon_IsShareInterfaceAvailable : uScriptLogic
{
  private bool promptAvailable = false;
  public bool True { get { return promptAvailable; } }
  public bool False { get { return !promptAvailable; } }

  public void In()
  {
    promptAvailable = WELTAREXNativeSocialSharingInterface.CanOpenShareInterface();
  }
}
