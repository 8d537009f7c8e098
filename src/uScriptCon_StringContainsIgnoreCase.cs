/*
 * Checks whether Target contains Value as a substring, ignoring case under the current culture.
 * The stored result feeds the True and False outputs.
 */
using UnityEngine;
using System;

[NodePath("Conditions/Comparison")]

[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Determines if the target string contains the specified text while ignoring case.")]
[FriendlyName("String Contains Ignore Case", "Determines if the target string contains the specified text while ignoring case.")]
public class uScriptCon_StringContainsIgnoreCase : uScriptLogic
{
  private bool m_CompareValue = false;

  public bool True { get { return m_CompareValue; } }
  public bool False { get { return !m_CompareValue; } }

  public void In(
    [FriendlyName("Target", "The target string you wish to check.")]
                string Target,
    [FriendlyName("Value", "The text you want to search for in the Target string.")]
                string Value)
  {
    // Any match position, including 0, counts: "Hello World" with "world" gives 6 and so True. An
    // empty Value returns 0 and also counts.
    m_CompareValue = (Target.IndexOf(Value, StringComparison.CurrentCultureIgnoreCase) > -1);
  }
}
