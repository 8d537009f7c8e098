// Stand-in for UNET's NetworkMatch: the match-making service as an in-process registry. Matches created here are
// listed, joined and dropped within this process; each request is answered at once through its callback.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Match
{
    public partial class NetworkMatch : MonoBehaviour
    {
        class Room
        {
            public MatchInfoSnapshot info;
            public string password;
            public int domain;
            public bool advertise;
            public readonly List<NodeID> nodes = new List<NodeID>();
        }

        static readonly List<Room> rooms = new List<Room>();
        static ulong lastMatchId;
        static ushort lastNodeId;

        static NetworkMatch()
        {
            EngineLoop.ResetServices += () =>
            {
                rooms.Clear();
                lastMatchId = lastNodeId = 0;
            };
        }

        static MatchInfo Link(Room room, int domain)
        {
            NodeID node = (NodeID)(++lastNodeId);
            room.nodes.Add(node);
            room.info.currentSize = room.nodes.Count;
            return new MatchInfo(room.info.networkId, node, domain);
        }

        /// <summary>
        /// Both client addresses are ignored in this stub, whereas Unity sends them with the
        /// request to the match-making service.
        /// </summary>
        public void CreateMatch(string matchName, uint matchSize, bool matchAdvertise, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForMatch, int requestDomain, DataResponseDelegate<MatchInfo> callback)
        {
            Room room = new Room { password = matchPassword ?? "", domain = requestDomain, advertise = matchAdvertise };
            room.info = new MatchInfoSnapshot { networkId = (NetworkID)(++lastMatchId), name = matchName ?? "", maxSize = (int)matchSize, averageEloScore = eloScoreForMatch, isPrivate = room.password != "" };
            rooms.Add(room);
            MatchInfo info = Link(room, requestDomain);
            room.info.hostNodeId = info.nodeId;
            callback?.Invoke(true, "", info);
        }

        /// <summary>Fails for an unknown or full match, or a wrong password.</summary>
        public void JoinMatch(NetworkID netId, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForClient, int requestDomain, DataResponseDelegate<MatchInfo> callback)
        {
            Room room = rooms.Find(r => r.info.networkId == netId && r.domain == requestDomain);
            string error = room == null ? "No such match" : room.nodes.Count >= room.info.maxSize ? "Match is full"
                : room.password != (matchPassword ?? "") ? "Wrong password" : null;
            callback?.Invoke(error == null, error ?? "", error == null ? Link(room, requestDomain) : null);
        }

        /// <summary>Removes the member's link; when the host leaves, the match ends.</summary>
        public void DropConnection(NetworkID netId, NodeID dropNodeId, int requestDomain, BasicResponseDelegate callback)
        {
            Room room = rooms.Find(r => r.info.networkId == netId && r.domain == requestDomain);
            bool dropped = room != null && room.nodes.Remove(dropNodeId);
            if (dropped)
            {
                room.info.currentSize = room.nodes.Count;
                if (dropNodeId == room.info.hostNodeId) rooms.Remove(room);
            }
            callback?.Invoke(dropped, dropped ? "" : "No such link");
        }

        /// <summary>Advertised matches whose name contains the filter, nearest the Elo target first (when one is given), one page.</summary>
        public void ListMatches(int startPageNumber, int resultPageSize, string matchNameFilter, bool filterOutPrivateMatchesFromResults, int eloScoreTarget, int requestDomain, DataResponseDelegate<List<MatchInfoSnapshot>> callback)
        {
            List<MatchInfoSnapshot> page = rooms
                .Where(r => r.advertise && r.domain == requestDomain && r.info.name.Contains(matchNameFilter ?? "") && !(filterOutPrivateMatchesFromResults && r.info.isPrivate))
                .OrderBy(r => eloScoreTarget == 0 ? 0 : Math.Abs(r.info.averageEloScore - eloScoreTarget))
                .Skip(Math.Max(0, startPageNumber) * Math.Max(0, resultPageSize)).Take(Math.Max(0, resultPageSize))
                .Select(r => r.info).ToList();
            callback?.Invoke(true, "", page);
        }
    }
}
