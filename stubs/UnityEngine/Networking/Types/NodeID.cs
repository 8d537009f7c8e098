// Stand-in for UNET's NodeID: one member's link within a match.
namespace UnityEngine.Networking.Types
{
    public enum NodeID : ushort { Invalid = 0 }
}
