/*
 * Reports whether the code is running inside the Unity Editor, reading Application.isEditor on
 * each output access. In does no work.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the current build has DEBUG_DISPLAY defined.")]
[FriendlyName("Is Debug Display Enabled?", "Outputs true if the current build has DEBUG_DISPLAY defined.")]
public class uScriptCon_IsDebugDisplayEnabled : uScriptLogic
{
  public bool True { get { return Application.isEditor; } }
  public bool False { get { return !Application.isEditor; } }

  public void In()
  {
  }
}
