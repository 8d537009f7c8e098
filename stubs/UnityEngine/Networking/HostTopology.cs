// Stand-in for UNET's HostTopology: a transport host's connection config and size (the in-process transport uses neither).
namespace UnityEngine.Networking
{
    public partial class HostTopology
    {
        public HostTopology(ConnectionConfig defaultConfig, int maxDefaultConnections) { }
    }
}
