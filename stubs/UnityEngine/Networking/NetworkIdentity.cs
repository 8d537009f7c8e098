// Stand-in for UNET's NetworkIdentity: the network id and roles of an object, set by the in-process server and clients.
namespace UnityEngine.Networking
{
    public sealed partial class NetworkIdentity : MonoBehaviour
    {
        public bool isServer { get; internal set; }
        public bool isClient { get; internal set; }
        public bool isLocalPlayer { get; internal set; }
        public bool hasAuthority { get; internal set; }
        public NetworkInstanceId netId { get; internal set; }
        public NetworkHash128 assetId { get; internal set; }
        public NetworkConnection connectionToClient { get; internal set; }
        public bool localPlayerAuthority { get; set; }

        /// <summary>The client-side connection a client copy (or the host's object) sends commands over.</summary>
        internal NetworkConnection clientConnection;

        internal void ResetState()
        {
            isServer = isClient = isLocalPlayer = hasAuthority = false;
            netId = new NetworkInstanceId();
            connectionToClient = clientConnection = null;
        }
    }
}
