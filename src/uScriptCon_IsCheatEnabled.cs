/*
 * Reports fixed answers, whatever the input or state: True always reads true, False always reads
 * false, and In does no work.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the current build has CHEATS defined.")]
[FriendlyName("Is Cheat Enabled?", "Outputs true if the current build has CHEATS defined.")]
public class uScriptCon_IsCheatEnabled : uScriptLogic
{
  public bool True { get { return true; } }
  public bool False { get { return false; } }

  public void In()
  {
  }
}
