/*
 * Asks WELTAREXNativeUtilities.IsTelevisionDevice each time an output is read, so nothing is
 * cached, and In does no work.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2015 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the current device is a television.")]
[FriendlyName("Is Current Device a TV?", "Outputs true if the current device is a television.")]
public class uScriptCon_IsCurrentDeviceTelevision : uScriptLogic
{
  public bool True { get { return WELTAREXNativeUtilities.IsTelevisionDevice(); } }
  public bool False { get { return !WELTAREXNativeUtilities.IsTelevisionDevice(); } }

  public void In()
  {
  }
}
