/*
 * Resets the NetworkRemoteMatchMaking component found on the target object. The call does nothing
 * when the object or the component is absent.
 */
using System;
using UnityEngine;
using UnityEngine.Networking.Match;

[FriendlyName("Reset Match Making", "Resets the Network Remote Match Making component attached to the Target Game Object. All match connections will be dropped.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2017 by Sample Games Studio")]
[NodeToolTip("Resets the Network Remote Match Making component attached to the Target Game Object. All match connections will be dropped.")]
public class uScriptAct_RemoteMatchMakingReset : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Remote Match Making component.")]
                   GameObject matchMakerObject)
    {
        if (matchMakerObject == null)
        {
            return;
        }

        NetworkRemoteMatchMaking matchMaking = matchMakerObject.GetComponent<NetworkRemoteMatchMaking>();
        if (matchMaking == null)
        {
            return;
        }

        // Out fires even when either lookup fails, so a graph cannot tell from this node whether a
        // reset actually took place.
        matchMaking.ResetConnections();
    }
}
