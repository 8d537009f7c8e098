using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.Types;

/// <summary>
/// Remote match making: creates, joins, lists and drops matches through the NetworkMatch component on its object,
/// keeps the links it holds to matches, and reports each result by event.
/// </summary>
[RequireComponent(typeof(NetworkMatch))]
public class NetworkRemoteMatchMaking : MonoBehaviour
{
	readonly List<MatchInfo> links = new List<MatchInfo>();

	/// <summary>(maker, success, the new link or null).</summary>
	public event Action<NetworkRemoteMatchMaking, bool, MatchInfo> MatchCreated;
	public event Action<NetworkRemoteMatchMaking, bool, MatchInfo> MatchJoined;
	/// <summary>(maker, success, the match left).</summary>
	public event Action<NetworkRemoteMatchMaking, bool, NetworkID> MatchDropped;
	/// <summary>(maker, success, the listed matches).</summary>
	public event Action<NetworkRemoteMatchMaking, bool, List<MatchInfoSnapshot>> MatchesListed;

	NetworkMatch MatchMaker { get { return GetComponent<NetworkMatch>(); } }

	/// <summary>Advertises a new match; a password makes it private.</summary>
	public void CreateMatch(string name, uint size, string password, int rank)
	{
		MatchMaker.CreateMatch(name, size, true, password ?? "", "", "", rank, 0, (success, info, match) => OnLinked(success, match, MatchCreated));
	}

	public void JoinMatch(NetworkID id, string password, int rank)
	{
		MatchMaker.JoinMatch(id, password ?? "", "", "", rank, 0, (success, info, match) => OnLinked(success, match, MatchJoined));
	}

	void OnLinked(bool success, MatchInfo match, Action<NetworkRemoteMatchMaking, bool, MatchInfo> result)
	{
		if (success)
		{
			links.Add(match);
		}
		if (result != null)
		{
			result(this, success, match);
		}
	}

	/// <summary>Drops this object's link to the match, if it holds one.</summary>
	public void DropConnection(NetworkID id)
	{
		MatchInfo link = links.Find(m => m.networkId == id);
		if (link == null)
		{
			return;
		}
		links.Remove(link);
		MatchMaker.DropConnection(id, link.nodeId, link.domain, (success, info) =>
		{
			if (MatchDropped != null)
			{
				MatchDropped(this, success, id);
			}
		});
	}

	/// <summary>Lists a page of matches; includePrivate is the inverse of the service's private filter.</summary>
	public void ListMatches(int page, int perPage, string nameFilter, bool includePrivate, int rank)
	{
		MatchMaker.ListMatches(page, perPage, nameFilter ?? "", !includePrivate, rank, 0, (success, info, matches) =>
		{
			if (MatchesListed != null)
			{
				MatchesListed(this, success, matches);
			}
		});
	}

	/// <summary>Drops every link held.</summary>
	public void ResetConnections()
	{
		foreach (MatchInfo link in links.ToArray())
		{
			DropConnection(link.networkId);
		}
	}
}
