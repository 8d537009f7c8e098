/*
 * Tests whether the Target string is null or zero-length and stores the answer for the True and
 * False outputs.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Comparison")]

[NodeCopyright("Copyright 2013 by Brightleaf Studio")]
[NodeToolTip("Outputs true if the Target string is null or empty (zero length). Otherwise false.")]
[FriendlyName("Is String Null or Empty", "Outputs true if the Target string is null or empty (zero length). Otherwise false.")]
public class uScriptCon_StringNullOrEmpty : uScriptLogic
{
  private bool isInvalid = false;
  public bool True { get { return isInvalid; } }
  public bool False { get { return !isInvalid; } }

  public void In(
    [FriendlyName("Target", "The target string you wish to check.")]
                string Target
  )
  {
    // A whitespace-only string such as " " has length 1 and so reports False.
    isInvalid = string.IsNullOrEmpty(Target);
  }
}
