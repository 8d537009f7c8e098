// Stand-in for UNET's NetworkServer: the one server of the process, listening on an in-process port. It keeps the
// connections (slot = connection id, the host's local client at 0, null slots for dropped links), spawns objects,
// sends their spawns to remote clients, runs commands and syncs dirty objects on the tick.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace UnityEngine.Networking
{
    public partial class NetworkServer
    {
        static List<NetworkConnection> s_Connections;
        static ReadOnlyCollection<NetworkConnection> s_ReadOnly;
        static List<NetworkConnection> s_LocalConnections;
        static Dictionary<short, NetworkMessageDelegate> s_Handlers;
        static Dictionary<NetworkInstanceId, NetworkIdentity> s_Objects;
        static int s_MaxConnections, s_ChannelCount, s_Port;
        static uint s_NextNetId;

        static NetworkServer()
        {
            ResetStatics();
            EngineLoop.ResetServices += ResetStatics;
        }

        static void ResetStatics()
        {
            s_Connections = new List<NetworkConnection>();
            s_ReadOnly = s_Connections.AsReadOnly();
            s_LocalConnections = new List<NetworkConnection>();
            s_Handlers = new Dictionary<short, NetworkMessageDelegate> { { MsgType.Command, OnCommand } };
            s_Objects = new Dictionary<NetworkInstanceId, NetworkIdentity>();
            s_MaxConnections = 8;
            s_ChannelCount = 2;
            s_NextNetId = 0;
            serverHostId = -1;
        }

        public static ReadOnlyCollection<NetworkConnection> connections { get { return s_ReadOnly; } }
        public static List<NetworkConnection> localConnections { get { return s_LocalConnections; } }
        public static Dictionary<NetworkInstanceId, NetworkIdentity> objects { get { return s_Objects; } }
        public static int serverHostId { get; private set; }
        public static bool active { get { return serverHostId != -1; } }
        public static bool localClientActive { get { return s_LocalConnections.Count > 0; } }

        public static bool Configure(ConnectionConfig config, int maxConnections)
        {
            s_ChannelCount = config.ChannelCount;
            s_MaxConnections = maxConnections;
            return true;
        }

        public static void RegisterHandler(short msgType, NetworkMessageDelegate handler) { s_Handlers[msgType] = handler; }

        /// <summary>False if the server already listens, or the port is out of range or taken in this process.</summary>
        public static bool Listen(int serverPort)
        {
            if (serverHostId != -1) return false;
            int hostId = NetworkTransport.AddServerHost(serverPort);
            if (hostId == -1) return false;
            NetworkTransport.Init();
            serverHostId = hostId;
            s_Port = serverPort;
            return true;
        }

        /// <summary>Only loopback addresses: the stand-in opens no real socket.</summary>
        public static bool Listen(string ipAddress, int serverPort)
        {
            if (!NetworkTransport.IsLoopback(ipAddress))
            {
                Debug.LogError("NetworkServer.Listen: only loopback addresses are served in process, not " + ipAddress);
                return false;
            }
            return Listen(serverPort);
        }

        /// <summary>
        /// matchInfo is ignored and the server listens on the in-process port, while UNET listens
        /// through the relay service when a match has been created.
        /// </summary>
        public static bool Listen(Match.MatchInfo matchInfo, int listenPort) { return Listen(listenPort); }

        public static void Shutdown()
        {
            foreach (NetworkConnection c in s_Connections.ToArray())
            {
                if (c != null) c.Disconnect();
            }
            NetworkTransport.RemoveHost(serverHostId);
            serverHostId = -1;
            s_Connections.Clear();
            s_LocalConnections.Clear();
            foreach (NetworkIdentity id in s_Objects.Values)
            {
                if (id == null) continue;
                ClientScene.Forget(id.netId, id);
                id.ResetState();
            }
            s_Objects.Clear();
        }

        public static void Reset()
        {
            Shutdown();
            NetworkTransport.Shutdown();
            NetworkTransport.Init();
        }

        /// <summary>Links a remote client's end to a new server end; false when not listening on that port or full.</summary>
        internal static bool Accept(NetworkConnection clientEnd, int port)
        {
            if (!active || port != s_Port || RemoteConnections().Count() >= s_MaxConnections) return false;
            NetworkConnection conn = new NetworkConnection { hostId = serverHostId, connectionId = System.Math.Max(1, s_Connections.Count), address = "127.0.0.1" };
            Link(clientEnd, conn);
            foreach (NetworkIdentity id in s_Objects.Values) SendSpawn(id, conn);
            return true;
        }

        /// <summary>Links the host's local client (connection 0, host id -1); it shares the server's objects.</summary>
        internal static bool AcceptLocal(NetworkConnection clientEnd)
        {
            if (!active || localClientActive) return false;
            NetworkConnection conn = new NetworkConnection { hostId = -1, connectionId = 0, address = "localClient" };
            s_LocalConnections.Add(conn);
            Link(clientEnd, conn);
            foreach (NetworkIdentity id in s_Objects.Values) ShowToLocalClient(id);
            return true;
        }

        static void Link(NetworkConnection clientEnd, NetworkConnection conn)
        {
            conn.handlers = s_Handlers;
            conn.channelCount = s_ChannelCount;
            while (s_Connections.Count <= conn.connectionId) s_Connections.Add(null);
            s_Connections[conn.connectionId] = conn;
            NetworkTransport.Link(clientEnd, conn);
            NetworkTransport.QueueSignal(clientEnd, MsgType.Connect);
            NetworkTransport.QueueSignal(conn, MsgType.Connect);
        }

        internal static void RemoveConnection(NetworkConnection conn)
        {
            int slot = s_Connections.IndexOf(conn);
            if (slot >= 0) s_Connections[slot] = null;
            s_LocalConnections.Remove(conn);
        }

        static NetworkConnection LocalClientEnd { get { return s_LocalConnections.Count > 0 ? s_LocalConnections[0].peer : null; } }

        static void ShowToLocalClient(NetworkIdentity id)
        {
            id.isClient = true;
            id.clientConnection = LocalClientEnd;
            ClientScene.objects[id.netId] = id;
        }

        static IEnumerable<NetworkConnection> RemoteConnections()
        {
            return s_Connections.Where(c => c != null && c.hostId != -1).ToArray();
        }

        /// <summary>
        /// The spawn carries only the id, the asset id, the position and an ownership flag, while
        /// UNET's spawn also carries the rotation and each behaviour's initial OnSerialize state.
        /// </summary>
        static void SendSpawn(NetworkIdentity id, NetworkConnection conn)
        {
            NetworkWriter writer = new NetworkWriter();
            writer.StartMessage(MsgType.ObjectSpawn);
            writer.Write(id.netId);
            writer.Write(id.assetId);
            writer.Write(id.transform.position);
            writer.Write(id.connectionToClient == conn);
            writer.FinishMessage();
            conn.SendWriter(writer, 0);
        }

        public static void Spawn(GameObject obj)
        {
            NetworkIdentity id = obj.GetComponent<NetworkIdentity>();
            if (!active || id == null)
            {
                Debug.LogError("SpawnObject for " + obj + ": the server is not active or the object has no NetworkIdentity.");
                return;
            }
            if (id.netId.IsEmpty()) id.netId = new NetworkInstanceId(++s_NextNetId);
            id.isServer = true;
            bool ownedByHost = id.connectionToClient != null && s_LocalConnections.Contains(id.connectionToClient);
            id.isLocalPlayer = ownedByHost;
            id.hasAuthority = !id.localPlayerAuthority || ownedByHost;
            s_Objects[id.netId] = id;
            if (localClientActive) ShowToLocalClient(id);
            // Every remote connection gets the spawn with no observer or ready check, while UNET
            // sends it only to the object's observers.
            foreach (NetworkConnection conn in RemoteConnections()) SendSpawn(id, conn);
        }

        /// <summary>Removes the object from the network (clients drop their copies); the object itself stays.</summary>
        public static void UnSpawn(GameObject obj)
        {
            NetworkIdentity id = obj.GetComponent<NetworkIdentity>();
            if (id == null || !s_Objects.Remove(id.netId)) return;
            ClientScene.Forget(id.netId, id);
            NetworkWriter writer = new NetworkWriter();
            writer.StartMessage(MsgType.ObjectDestroy);
            writer.Write(id.netId);
            writer.FinishMessage();
            foreach (NetworkConnection conn in RemoteConnections()) conn.SendWriter(writer, 0);
            id.ResetState();
        }

        /// <summary>Sets the player at its controller id and spawns it.</summary>
        public static bool AddPlayerForConnection(NetworkConnection conn, GameObject player, short playerControllerId)
        {
            NetworkIdentity id = player.GetComponent<NetworkIdentity>();
            List<PlayerController> players = conn == null ? null : conn.playerControllers;
            if (id == null || players == null || playerControllerId < 0 || (playerControllerId < players.Count && players[playerControllerId].gameObject != null))
            {
                Debug.LogError("AddPlayer: no connection, no NetworkIdentity on " + player + ", or playerControllerId " + playerControllerId + " not free.");
                return false;
            }
            while (players.Count <= playerControllerId) players.Add(new PlayerController());
            players[playerControllerId] = new PlayerController { gameObject = player };
            id.connectionToClient = conn;
            Spawn(player);
            return true;
        }

        /// <summary>Unspawns and destroys every player of the connection and empties its list.</summary>
        public static void DestroyPlayersForConnection(NetworkConnection conn)
        {
            if (conn == null) return;
            foreach (PlayerController pc in conn.playerControllers)
            {
                if (pc.gameObject == null) continue;
                UnSpawn(pc.gameObject);
                Object.Destroy(pc.gameObject);
            }
            conn.playerControllers.Clear();
        }

        /// <summary>Sends a finished message to every connected client, local ones included.</summary>
        internal static void SendWriterToReady(NetworkWriter writer, int channelId)
        {
            // No ready check is made, while UNET sends only to connections marked ready.
            foreach (NetworkConnection conn in s_Connections.ToArray())
            {
                if (conn != null) conn.SendWriter(writer, channelId);
            }
        }

        /// <summary>A client's command runs on the server's object if that client owns it.</summary>
        static void OnCommand(NetworkMessage msg)
        {
            int cmdHash = msg.reader.ReadInt32();
            NetworkInstanceId netId = msg.reader.ReadNetworkId();
            // An unknown netId is dropped without a log, while UNET logs a warning that the
            // instance was not found.
            if (!s_Objects.TryGetValue(netId, out NetworkIdentity id) || id == null) return;
            if (id.connectionToClient != msg.conn)
            {
                Debug.LogWarning("Command for object without authority [netId=" + netId + "]");
                return;
            }
            NetworkBehaviour.InvokeHandler(cmdHash, id, msg.reader);
        }

        /// <summary>The tick's sync pass: each object with a dirty behaviour serializes its state to the remote clients.</summary>
        internal static void SyncDirtyObjects()
        {
            // This runs on every tick without waiting for a behaviour's syncInterval, which UNET
            // honours before it sends that behaviour's changes.
            foreach (NetworkIdentity id in s_Objects.Values.ToArray())
            {
                if (id == null) continue;
                NetworkBehaviour[] behaviours = id.GetComponents<NetworkBehaviour>();
                if (!behaviours.Any(b => b.dirtyBits != 0)) continue;
                NetworkWriter writer = new NetworkWriter();
                writer.StartMessage(MsgType.UpdateVars);
                writer.Write(id.netId);
                foreach (NetworkBehaviour b in behaviours) b.OnSerialize(writer, false);
                writer.FinishMessage();
                foreach (NetworkConnection conn in RemoteConnections()) conn.SendWriter(writer, 0);
                foreach (NetworkBehaviour b in behaviours) b.ClearAllDirtyBits();
            }
        }
    }
}
