/*
 * Compares two Color values with Color's equality operator in In and stores the result, which
 * EqualTo and NotEqualTo read as opposite outputs.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Compare Color Equality","Fires the appropriate output link(s) depending on the comparison of the attached Color variables.")]
[NodeToolTip("Fires the appropriate output link(s) depending on the comparison of the attached Color variables.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptCon_CompareColors : uScriptLogic
{
    [FriendlyName("(Equal To)   =")]
    public bool EqualTo { get { return (m_EqualTo); } }
    [FriendlyName("(Not Equal To)  !=")]
    public bool NotEqualTo { get { return (!m_EqualTo);} }
    private bool m_EqualTo = false;

    public uScriptCon_CompareColors()
    {
    }

    public void In( [FriendlyName("A", "First value to compare.")] Color A, [FriendlyName("B", "Second value to compare.")] Color B )
    {
        // Reset on every call so a previous match does not carry over when the colors now differ.
        m_EqualTo = false;

        if( A == B )
        {
            m_EqualTo = true;
        }
    }
}
