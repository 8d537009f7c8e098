/*
 * Forwards a create-match request to a NetworkRemoteMatchMaking component on the target object.
 * The call does nothing when the object is null, the component is absent or the size is negative.
 * Out still fires in those cases, so the graph cannot tell from this node whether a request was
 * sent.
 */
using System.ComponentModel;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.NetworkSystem;

[FriendlyName("Create Match", "Attempts to create a new match using Network Remote Match Making component attached to the Target Game Object.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2017 by Sample Games Studio")]
[NodeToolTip("Attempts to create a new match using Network Remote Match Making component attached to the Target Game Object.")]
public class uScriptAct_RemoteMatchCreate : uScriptLogic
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
                   [FriendlyName("Match Name", "The name to be associated with the new match.")]
                   string matchName,
                   [DefaultValue(4),
                   FriendlyName("Match Size", "The maximum number of players allowed in the new match.")]
                   int matchSize,
                   [FriendlyName("Password", "The password required to join this match. If defined then the match will be considered private.")]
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

        // A negative size is rejected before the uint cast, where -1 would otherwise become
        // 4294967295; a size of zero still goes through.
        if (matchSize < 0)
        {
            return;
        }

        // Name, password and rank are passed through as given, including null or empty strings.
        matchMaking.CreateMatch(matchName, (uint)matchSize, password, rank);
    }
}
