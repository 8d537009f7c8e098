/*
 * Asks the NetworkRemoteMatchMaking component on the target object to drop its connection to one
 * match. The match id can come from the ulong socket or from the optional string socket. A string
 * that parses takes precedence over the ulong.
 */
using System;
using UnityEngine;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.NetworkSystem;

[FriendlyName("Drop Match", "Attempts to drop the connection to a match using Network Remote Match Making component attached to the Target Game Object.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2017 by Sample Games Studio")]
[NodeToolTip("Attempts to drop the connection to a match using Network Remote Match Making component attached to the Target Game Object.")]
public class uScriptAct_RemoteMatchDrop : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Remote Match Making component.")]
                   GameObject matchMakerObject,
                   [FriendlyName("Match Id", "The Network Identifier of the match to drop.")]
                   ulong matchId,
                   [FriendlyName("Match Id (String)", "The Network Identifier of the match to drop respresented as a string. Ignored if null or empty."),
                   SocketState(false, false)]
                   string matchIdString)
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

        // A string that parses, such as "12345", replaces matchId. One that fails, such as "abc"
        // or a value above ulong.MaxValue, leaves the ulong socket value in use without any
        // message.
        if (!string.IsNullOrEmpty(matchIdString))
        {
            ulong parsedMatchId = 0;

            if (ulong.TryParse(matchIdString, out parsedMatchId))
            {
                matchId = parsedMatchId;
            }
        }

        // The ulong is cast directly to NetworkID, so whichever source won above is the id sent.
        matchMaking.DropConnection((UnityEngine.Networking.Types.NetworkID)matchId);
    }
}
