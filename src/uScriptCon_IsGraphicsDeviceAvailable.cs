/*
 * Reads DeviceQualitySettings.HasGraphicsDevice each time True or False is read, so nothing is
 * stored and In does no work.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2018 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the current device has a graphics device available.")]
[FriendlyName("Has Graphics Device?", "Outputs true if the current device has a graphics device available.")]
public class uScriptCon_IsGraphicsDeviceAvailable : uScriptLogic
{
  public bool True { get { return DeviceQualitySettings.HasGraphicsDevice; } }
  public bool False { get { return !DeviceQualitySettings.HasGraphicsDevice; } }

  public void In()
  {
  }
}
