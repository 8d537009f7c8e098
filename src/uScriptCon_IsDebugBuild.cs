/*
 * Reads Debug.isDebugBuild afresh on every access to True or False, so In does no work and nothing
 * is stored.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2015 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the current build is a debug build, also known as a development build.")]
[FriendlyName("Is Debug Build?", "Outputs true if the current build is a debug build, also known as a development build.")]
public class uScriptCon_IsDebugBuild : uScriptLogic
{
  public bool True { get { return Debug.isDebugBuild; } }
  public bool False { get { return Debug.isDebugBuild == false; } }

  public void In()
  {
  }
}
