// Stand-in for UNET's NetworkEventType: what NetworkTransport.ReceiveFromHost found.
namespace UnityEngine.Networking
{
    public enum NetworkEventType
    {
        DataEvent = 0, ConnectEvent = 1, DisconnectEvent = 2, Nothing = 3, BroadcastEvent = 4
    }
}
