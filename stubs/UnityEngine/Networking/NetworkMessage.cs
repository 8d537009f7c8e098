// Stand-in for UNET's NetworkMessage: a received message as handed to a handler (reader at the payload).
namespace UnityEngine.Networking
{
    public partial class NetworkMessage
    {
        public short msgType;
        public NetworkConnection conn;
        public NetworkReader reader;
    }
}
