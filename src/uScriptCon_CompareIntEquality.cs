/*
 * Integer equality node: In stores whether A equals B, which is read back through EqualTo and its
 * negation NotEqualTo.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Compare Int Equality","Fires the appropriate output link(s) depending on the comparison of the attached integer variables.")]
[NodeToolTip("Fires the appropriate output link(s) depending on the comparison of the attached integer variables.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptCon_CompareIntEquality : uScriptLogic
{
    [FriendlyName("(Equal To)   =")]
    public bool EqualTo { get { return (m_EqualTo); } }
    [FriendlyName("(Not Equal To)  !=")]
    public bool NotEqualTo { get { return (!m_EqualTo);} }
    private bool m_EqualTo = false;

    public uScriptCon_CompareIntEquality()
    {
    }

    public void In([FriendlyName("A", "First value to compare.")] int A, [FriendlyName("B", "Second value to compare.")] int B )
    {
        // Cleared before the test so each call's outputs depend only on that call's A and B. For
        // example, 3 and 3 give EqualTo, and 3 and 4 give NotEqualTo.
        m_EqualTo = false;
            
        if( A == B )
        {
            m_EqualTo = true;
        }	
    }
}
