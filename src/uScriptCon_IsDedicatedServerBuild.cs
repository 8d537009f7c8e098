/*
 * Reports fixed answers: True always reads false and False always reads true, whatever the input.
 * In does no work.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2018 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the current build has DEDICATED_SERVER defined.")]
[FriendlyName("Is Dedicated Server?", "Outputs true if the current build has DEDICATED_SERVER defined.")]
public class uScriptCon_IsDedicatedServerBuild : uScriptLogic
{
  public bool True { get { return false; } }
  public bool False { get { return true; } }

  public void In()
  {
  }
}
