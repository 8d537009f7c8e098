// Stand-in for UNET's MatchInfo: one member's link to a match of the in-process match-making service.
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Match
{
    public partial class MatchInfo
    {
        public int domain { get; private set; }
        public NetworkID networkId { get; private set; }
        public NodeID nodeId { get; private set; }

        internal MatchInfo(NetworkID networkId, NodeID nodeId, int domain)
        {
            this.networkId = networkId;
            this.nodeId = nodeId;
            this.domain = domain;
        }
    }
}
