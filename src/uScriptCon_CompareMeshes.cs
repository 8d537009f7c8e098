/*
 * Decides whether two Mesh references point at the same Unity object by comparing instance IDs. In
 * stores the answer that Same and Different expose.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Compare Meshes","Compares the unique InstanceID of the attached Mesh variables and outputs accordingly.")]
[NodeToolTip("Compares the unique InstanceID of the attached Mesh variables and outputs accordingly.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptCon_CompareMeshes : uScriptLogic
{
    public bool Same { get { return (m_CompareValue); } }
    public bool Different { get { return (!m_CompareValue); } }
    private bool m_CompareValue = false;

    public uScriptCon_CompareMeshes()
    {
    }

    public void In([FriendlyName("A", "The first Mesh.")] Mesh A, 
                    [FriendlyName("B", "The second Mesh.")] Mesh B,
                    [FriendlyName("Report Null", "Whether or not to report null Meshes in the console.")] [SocketState(false, false)] [DefaultValue(true)] bool ReportNull)
    {
        // Reset first. With one mesh null and the other set, neither branch below assigns, so
        // Different fires.
        m_CompareValue = false;

        if (ReportNull == true)
        {
            if ( null == A )
            {
            }

            if ( null == B )
            {
            }
        }

        // Unity's overloaded null comparison treats destroyed meshes as null. Two null meshes
        // count as the same.
        if ( null == A && null == B ) // Both null
        {
            m_CompareValue = true;
        }
        else if ( null != A && null != B)
        {
            // Instance IDs are unique per live object, so two distinct meshes with identical data
            // still compare Different.
            m_CompareValue = A.GetInstanceID() == B.GetInstanceID();
        }
    }
}
