/*
 * Exact float equality node: In stores whether A == B, and EqualTo and NotEqualTo report that flag
 * and its negation.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Compare Float Equality","Fires the appropriate output link(s) depending on the comparison of the attached float variables.")]
[NodeToolTip("Fires the appropriate output link(s) depending on the comparison of the attached float variables.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptCon_CompareFloatEquality : uScriptLogic
{
    [FriendlyName("(Equal To)   =")]
    public bool EqualTo { get { return (m_EqualTo); } }
    [FriendlyName("(Not Equal To)  !=")]
    public bool NotEqualTo { get { return (!m_EqualTo);} }
    private bool m_EqualTo = false;

    public uScriptCon_CompareFloatEquality()
    {
    }

    public void In( [FriendlyName("A", "First value to compare.")] float A, [FriendlyName("B", "Second value to compare.")] float B )
    {
        m_EqualTo = false;
       
        // No tolerance is applied. NaN never equals itself, so NaN against NaN fires NotEqualTo,
        // while 0 and -0 compare equal.
        if( A == B )
        {
            m_EqualTo = true;
        }	
    }
}
