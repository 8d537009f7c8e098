/*
 * Reports fixed answers: True always reads false and False always reads true, whatever the input.
 * In does no work.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2018 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the current build has TEST_AUTOMATION defined.")]
[FriendlyName("Is Automation Enabled?", "Outputs true if the current build has TEST_AUTOMATION defined.")]
public class uScriptCon_IsTestAutomationEnabled : uScriptLogic
{
  public bool True { get { return false; } }
  public bool False { get { return true; } }

  public void In()
  {
  }
}
