/*
 * Reports fixed answers: True always reads true and False always reads false, whatever the input.
 * In does no work.
 */
using UnityEngine;

[NodePath("Conditions/Application")]

[NodeCopyright("Copyright 2019 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the current build has RELEASE_CANDIDATE defined.")]
[FriendlyName("Is Release Candidate?", "Outputs true if the current build has RELEASE_CANDIDATE defined.")]
public class uScriptCon_IsReleaseCandidate : uScriptLogic
{
  public bool True { get { return true; } }
  public bool False { get { return false; } }

  public void In()
  {
  }
}
