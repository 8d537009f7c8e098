/*
 * Forwards a paged match list query to the NetworkRemoteMatchMaking component found on the target
 * object. Only null checks happen here. Page, page size and rank are not range-checked, so
 * negative or zero values reach the component as given. The results are not returned by this node.
 */
using UnityEngine;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.NetworkSystem;

[FriendlyName("Request a Match List", "Requests a list of matches using a Network Remote Match Making component attached to the Target Game Object.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2017 by Sample Games Studio")]
[NodeToolTip("Requests a list of matches using a Network Remote Match Making component attached to the Target Game Object.")]
public class uScriptAct_RemoteMatchListRequest : uScriptLogic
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
                   [FriendlyName("Page", "The Page index value. Effectively defines the start index of the request results within all available matches when multiplied with the Matches Per Page provides.")]
                   int pageIndex,
                   [FriendlyName("Matches Per Page", "The maximum number of matches to be returned by the request. Defines what the Page value means in terms of overall match indexing.")]
                   int numPerPage,
                   [FriendlyName("Rank", "The rank value that represents the Elo score target for the match list results to be grouped around. If 0 then rank will not impact the request results.")]
                   int rank,
                   [FriendlyName("Name Filter", "If defined, only matches with names that are included in the filter will be provided in the request results.")]
                   string nameFilter,
                   [FriendlyName("Private", "Indicates that private matches should be included in the request results.")]
                   bool includePrivate)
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

        // The argument order differs from the socket order: the component takes the name filter
        // and private flag before rank. Page times page size gives the first match index, so page
        // 2 with 10 per page starts at match 20.
        matchMaking.ListMatches(pageIndex, numPerPage, nameFilter, includePrivate, rank);
    }
}
