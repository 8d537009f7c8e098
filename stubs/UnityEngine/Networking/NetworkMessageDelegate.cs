// Stand-in for UNET's NetworkMessageDelegate: a message handler.
namespace UnityEngine.Networking
{
    public delegate void NetworkMessageDelegate(NetworkMessage netMsg);
}
