/*
 * Calls WELTAREXNativeUtilities.IsTouchInputSupported on every read of True or False, so nothing
 * is cached and In does no work.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2015 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the current device supports touch input.")]
[FriendlyName("Is Touch Input Supported?", "Outputs true if the current device supports touch input.")]
public class uScriptCon_IsTouchInputSupported : uScriptLogic
{
  public bool True { get { return WELTAREXNativeUtilities.IsTouchInputSupported(); } }
  public bool False { get { return !WELTAREXNativeUtilities.IsTouchInputSupported(); } }

  public void In()
  {
  }
}
