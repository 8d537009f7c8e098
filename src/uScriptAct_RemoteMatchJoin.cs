/*
 * Sends a join request to the NetworkRemoteMatchMaking component on the target object, along with
 * a password and rank. The match id comes from the ulong socket unless the optional string socket
 * holds a parseable number, which then wins. A null object or missing component ends the call
 * silently, and Out fires regardless.
 */
using System;
using UnityEngine;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.NetworkSystem;

[FriendlyName("Join Match", "Attempts to join a match using Network Remote Match Making component attached to the Target Game Object.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2017 by Sample Games Studio")]
[NodeToolTip("Attempts to join a match using Network Remote Match Making component attached to the Target Game Object.")]
public class uScriptAct_RemoteMatchJoin : uScriptLogic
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
                   [FriendlyName("Match Id", "The Network Identifier of the match to join.")]
                   ulong matchId,
                   [FriendlyName("Match Id (String)", "The Network Identifier of the match to join respresented as a string. Ignored if null or empty."),
                   SocketState(false, false)]
                   string matchIdString,
                   [FriendlyName("Password", "The password required to join this match. Only applicable if the match is private.")]
                   string password,
                   [FriendlyName("Rank", "The rank value that represents the Elo score of the player creating the match. If 0 then rank will not impact the request results.")]
                   int rank)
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

        // A non-empty string that parses, such as "987", overrides matchId. A non-numeric or
        // overflowing string is dropped and the ulong socket value is used instead.
        if(!string.IsNullOrEmpty(matchIdString))
        {
            ulong parsedMatchId = 0;

            if(ulong.TryParse(matchIdString, out parsedMatchId))
            {
                matchId = parsedMatchId;
            }
        }

        // Password and rank are forwarded unchanged, even for public matches where the password
        // has no role.
        matchMaking.JoinMatch((UnityEngine.Networking.Types.NetworkID)matchId, password, rank);
    }
}
