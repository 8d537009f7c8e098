// Stand-in for UNET's NetworkClient: a client reaching the in-process server through a loopback port (or, made by
// ClientScene.ConnectLocalServer, the host's local client). A remote client keeps its own copies of spawned objects.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public partial class NetworkClient
    {
        NetworkConnection m_Connection;
        internal readonly Dictionary<short, NetworkMessageDelegate> handlers = new Dictionary<short, NetworkMessageDelegate>
        {
            { MsgType.ObjectSpawn, ClientScene.OnObjectSpawn }, { MsgType.ObjectDestroy, ClientScene.OnObjectDestroy },
            { MsgType.Rpc, ClientScene.OnRpc }, { MsgType.UpdateVars, ClientScene.OnUpdateVars }
        };
        /// <summary>This client's view of the spawned objects: its copies, or the server's objects for a local client.</summary>
        internal Dictionary<NetworkInstanceId, NetworkIdentity> scene = new Dictionary<NetworkInstanceId, NetworkIdentity>();

        public NetworkConnection connection { get { return m_Connection; } }
        public bool isConnected { get { return m_Connection != null && m_Connection.isConnected; } }

        public void RegisterHandler(short msgType, NetworkMessageDelegate handler) { handlers[msgType] = handler; }

        /// <summary>Connects at once if the process's server listens on the port; otherwise the client gets a Disconnect.</summary>
        public void Connect(string serverIp, int serverPort)
        {
            if (!NetworkTransport.IsLoopback(serverIp))
            {
                Debug.LogError("NetworkClient.Connect: only loopback addresses are reached in process, not " + serverIp);
                return;
            }
            m_Connection = new NetworkConnection { hostId = NetworkTransport.AddClientHost(), connectionId = 1, address = serverIp, handlers = handlers, client = this };
            if (!NetworkServer.Accept(m_Connection, serverPort)) NetworkTransport.QueueSignal(m_Connection, MsgType.Disconnect);
        }

        internal void ConnectLocal()
        {
            m_Connection = new NetworkConnection { hostId = -1, connectionId = 0, address = "localServer", handlers = handlers, client = this };
            scene = NetworkServer.objects;
            if (!NetworkServer.AcceptLocal(m_Connection)) NetworkTransport.QueueSignal(m_Connection, MsgType.Disconnect);
        }

        public void Disconnect()
        {
            if (m_Connection != null) m_Connection.Disconnect();
        }

        /// <summary>A remote client drops its copies from the client scene when its link closes.</summary>
        internal void OnClosed(NetworkConnection conn)
        {
            if (conn.hostId == -1) return;
            foreach (KeyValuePair<NetworkInstanceId, NetworkIdentity> e in scene) ClientScene.Forget(e.Key, e.Value);
            scene.Clear();
            NetworkTransport.RemoveHost(conn.hostId);
        }
    }
}
