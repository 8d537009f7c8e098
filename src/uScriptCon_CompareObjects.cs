/*
 * Compares two arbitrary objects by reference, after optionally treating empty strings as null. In
 * stores the answer that Same and Different report.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Compare Objects","Fires the appropriate output depending on the comparison of the base Object variables.")]
[NodeToolTip("Fires the appropriate output depending on the comparison of the base Object variables.")]
[NodeCopyright("Copyright 2017 by Example Studio")]
public class uScriptCon_CompareObjects : uScriptLogic
{
    public bool Same { get { return (m_CompareValue); } }
    public bool Different { get { return (!m_CompareValue); } }
    private bool m_CompareValue = false;

    public uScriptCon_CompareObjects()
    {
    }

    public void In([FriendlyName("A", "First value to compare.")] System.Object A,
                    [FriendlyName("B", "Second value to compare.")] System.Object B,
                    [FriendlyName("Report Null", "Whether or not to report null base Objects in the console.")] [SocketState(false, false)] [DefaultValue(true)] bool ReportNull,
                    [FriendlyName("Empty String Null", "uScript sets the default value of base Objects to be an empty String. Set this property to true in order to treat empty String objects as null base Objects.")] [SocketState(false, false)] bool EmptyStringAsNull)
    {
        // Any object whose ToString returns an empty string, not only string instances, is
        // replaced by null here. With this flag set, an empty string and a null compare Same.
        if (EmptyStringAsNull)
        {
            if (A != null && A.ToString() == string.Empty)
            {
                A = null;
            }

            if (B != null && B.ToString() == string.Empty)
            {
                B = null;
            }
        }

        if (ReportNull == true)
        {
            if ( null == A )
            {
            }

            if ( null == B )
            {
            }
        }

        m_CompareValue = false;

        // Both operands are typed System.Object, so == is reference equality. Two separately boxed
        // equal ints, or two distinct string instances with equal text, compare Different, and
        // Unity's destroyed-object overload does not apply.
        if( A == B )
        {
            m_CompareValue = true;
        }
    }
}
