/*
 * Condition node whose outputs are fixed: True always reads false and False always reads true, and
 * In does no work, so calling it changes nothing.
 */
using UnityEngine;

[NodePath("Conditions/Application")]
[FriendlyName("Amazon Services?","Outputs true if the current build has AMAZON defined to enable various Amazon services.")]
[NodeToolTip("Outputs true if the current build has AMAZON defined to enable various Amazon services.")]
[NodeCopyright("Copyright 2015 by Example Studio")]
public class uScriptCon_AmazonServicesAvailable : uScriptLogic
{
    public bool True { get { return (false); } }
    public bool False { get { return (true); } }

    public uScriptCon_AmazonServicesAvailable()
    {
    }

    public void In()
    {
    }
}
