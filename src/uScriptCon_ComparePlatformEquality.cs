/*
 * Compares two RuntimePlatform enum values in In and stores whether they match, so EqualTo and
 * NotEqualTo fire as opposites.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Compare Platform Equality","Fires the appropriate output link(s) depending on the comparison of the attached Unity Platform variables.")]
[NodeToolTip("Fires the appropriate output link(s) depending on the comparison of the attached Unity Platform variables.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptCon_ComparePlatformEquality : uScriptLogic
{
    [FriendlyName("(Equal To)   =")]
    public bool EqualTo { get { return (m_EqualTo); } }
    [FriendlyName("(Not Equal To)  !=")]
    public bool NotEqualTo { get { return (!m_EqualTo);} }
    private bool m_EqualTo = false;

    public uScriptCon_ComparePlatformEquality()
    {
    }

    public void In([FriendlyName("A", "First value to compare.")] RuntimePlatform A, [FriendlyName("B", "Second value to compare.")] RuntimePlatform B )
    {
        // Reset before comparing so an earlier match is not reported after the inputs change. Enum
        // values match only when their underlying values are identical.
        m_EqualTo = false;

        if( A == B )
        {
            m_EqualTo = true;
        }
    }
}
