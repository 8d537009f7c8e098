// Stand-in for UNET's MatchInfoSnapshot: one match as listed by the in-process match-making service.
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Match
{
    public partial class MatchInfoSnapshot
    {
        public NetworkID networkId { get; internal set; }
        public NodeID hostNodeId { get; internal set; }
        public string name { get; internal set; }
        public int averageEloScore { get; internal set; }
        public int maxSize { get; internal set; }
        public int currentSize { get; internal set; }
        public bool isPrivate { get; internal set; }
    }
}
