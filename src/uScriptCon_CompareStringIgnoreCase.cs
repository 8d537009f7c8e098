/*
 * Case-insensitive string equality node whose In stores the result read by Same and Different.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Compare String Ignore Case","Compares two string variables while ignoring their case and outputs accordingly.")]
[NodeToolTip("Compares two string variables while ignoring their case and outputs accordingly.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptCon_CompareStringIgnoreCase : uScriptLogic
{
    public bool Same { get { return (m_CompareValue); } }
    public bool Different { get { return (!m_CompareValue); } }
    private bool m_CompareValue = false;

    public uScriptCon_CompareStringIgnoreCase()
    {
    }

    public void In([FriendlyName("A", "First value to compare.")] String A, [FriendlyName("B", "Second value to compare.")] String B)
    {
        // The comparison is ordinal, ignores case and does not depend on culture. "ABC" and "abc"
        // match, two nulls match, and null against "" does not.
        m_CompareValue = string.Equals(A, B, StringComparison.OrdinalIgnoreCase);
    }
}
