// Stand-in for UNET's NetworkID: a match id of the match-making service.
namespace UnityEngine.Networking.Types
{
    public enum NetworkID : ulong { Invalid = ulong.MaxValue }
}
