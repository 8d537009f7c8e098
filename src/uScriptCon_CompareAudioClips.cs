/*
 * Decides whether two AudioClip references are the same object. In compares instance IDs when both
 * are set and stores the answer for Same and Different.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Compare Audio Clips","Compares the unique InstanceID of the attached Audio Clips variables and outputs accordingly.")]
[NodeToolTip("Compares the unique InstanceID of the attached Audio Clip variables and outputs accordingly.")]
[NodeCopyright("Copyright 2017 by Example Studio")]
public class uScriptCon_CompareAudioClips : uScriptLogic
{
    public bool Same { get { return (m_CompareValue); } }
    public bool Different { get { return (!m_CompareValue); } }
    private bool m_CompareValue = false;

    public uScriptCon_CompareAudioClips()
    {
    }

    public void In([FriendlyName("A", "The first Audio Clip.")] AudioClip A,
                            [FriendlyName("B", "The second Audio Clip.")] AudioClip B,
                            [FriendlyName("Report Null", "Whether or not to report null Audio Clips in the console.")] [SocketState(false, false)] [DefaultValue(true)] bool ReportNull)
    {
        // Reset first. When exactly one clip is null neither branch below runs, so the result
        // stays false and Different fires.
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

        // These null tests use Unity's overloaded equality for UnityEngine.Object, so a destroyed
        // clip counts as null. Two nulls are treated as the same.
        if ( null == A && null == B ) // Both null
        {
            m_CompareValue = true;
        }
        else if ( null != A && null != B)
        {
            m_CompareValue = A.GetInstanceID() == B.GetInstanceID();
        }
    }
}
