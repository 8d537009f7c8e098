/*
 * Compares two NetworkInstanceId values with the type's equality operator and stores the result,
 * which Same and Different read back.
 */
using System;

using UnityEngine;
using UnityEngine.Networking;

[NodePath("Conditions/Comparison")]
[FriendlyName("Compare Network Instance Ids","Compares the Network Instance Id objects to determine if they represent the same or different Game Objects.")]
[NodeToolTip("Compares the Network Instance Id objects to determine if they represent the same or different Game Objects.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptCon_CompareNetworkInstanceIds : uScriptLogic
{
    public bool Same { get { return (m_CompareValue); } }
    public bool Different { get { return (!m_CompareValue); } }
    private bool m_CompareValue = false;

    public uScriptCon_CompareNetworkInstanceIds()
    {
    }

    public void In([FriendlyName("A", "The first Network Instance Id.")] NetworkInstanceId A,
        [FriendlyName("B", "The second Network Instance Id.")] NetworkInstanceId B)
    {
        // The flag is overwritten in full on each call, so no reset is needed beforehand and the
        // outputs always reflect the latest In.
        m_CompareValue = A == B;
    }
}
