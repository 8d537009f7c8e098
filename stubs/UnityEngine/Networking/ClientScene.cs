// Stand-in for UNET's ClientScene: the process's client scene (objects by net id), spawn handlers and prefabs by
// asset id, the local client's connection to the in-process server, and the client side of spawn, destroy, RPC and
// state-update messages.
using System.Collections.Generic;
using UnityEngine.Networking.NetworkSystem;

namespace UnityEngine.Networking
{
    public partial class ClientScene
    {
        static Dictionary<NetworkInstanceId, NetworkIdentity> s_Objects;
        static Dictionary<NetworkHash128, KeyValuePair<SpawnDelegate, UnSpawnDelegate>> s_SpawnHandlers;
        static Dictionary<NetworkHash128, GameObject> s_Prefabs;

        static ClientScene()
        {
            ResetStatics();
            EngineLoop.ResetServices += ResetStatics;
        }

        static void ResetStatics()
        {
            s_Objects = new Dictionary<NetworkInstanceId, NetworkIdentity>();
            s_SpawnHandlers = new Dictionary<NetworkHash128, KeyValuePair<SpawnDelegate, UnSpawnDelegate>>();
            s_Prefabs = new Dictionary<NetworkHash128, GameObject>();
        }

        public static Dictionary<NetworkInstanceId, NetworkIdentity> objects { get { return s_Objects; } }

        public static GameObject FindLocalObject(NetworkInstanceId netId)
        {
            return s_Objects.TryGetValue(netId, out NetworkIdentity id) && id != null ? id.gameObject : null;
        }

        /// <summary>Gives the prefab the asset id; clients instantiate it for spawns of that id.</summary>
        public static void RegisterPrefab(GameObject prefab, NetworkHash128 newAssetId)
        {
            // A prefab without a NetworkIdentity throws a NullReferenceException in this stub,
            // where Unity logs an error and registers nothing.
            prefab.GetComponent<NetworkIdentity>().assetId = newAssetId;
            s_Prefabs[newAssetId] = prefab;
        }

        public static void RegisterSpawnHandler(NetworkHash128 assetId, SpawnDelegate spawnHandler, UnSpawnDelegate unspawnHandler)
        {
            s_SpawnHandlers[assetId] = new KeyValuePair<SpawnDelegate, UnSpawnDelegate>(spawnHandler, unspawnHandler);
        }

        public static void UnregisterSpawnHandler(NetworkHash128 assetId) { s_SpawnHandlers.Remove(assetId); }

        public static NetworkClient ConnectLocalServer()
        {
            NetworkClient client = new NetworkClient();
            client.ConnectLocal();
            return client;
        }

        /// <summary>Asks the server for a player; the extra message goes serialized (no header) in msgData.</summary>
        public static bool AddPlayer(NetworkConnection readyConn, short playerControllerId, MessageBase extraMessage)
        {
            // The controller id and readiness are not checked here and no local PlayerController
            // is recorded, so the result is only whether the send was queued; Unity rejects a
            // negative controller id.
            AddPlayerMessage msg = new AddPlayerMessage { playerControllerId = playerControllerId };
            if (extraMessage != null)
            {
                NetworkWriter writer = new NetworkWriter();
                extraMessage.Serialize(writer);
                msg.msgData = writer.ToArray();
                msg.msgSize = msg.msgData.Length;
            }
            return readyConn.Send(MsgType.AddPlayer, msg);
        }

        /// <summary>Drops the net id from the client scene if it shows this identity.</summary>
        internal static void Forget(NetworkInstanceId netId, NetworkIdentity id)
        {
            if (s_Objects.TryGetValue(netId, out NetworkIdentity shown) && shown == id) s_Objects.Remove(netId);
        }

        static NetworkIdentity Find(NetworkMessage msg, NetworkInstanceId netId)
        {
            return msg.conn.client.scene.TryGetValue(netId, out NetworkIdentity id) && id != null ? id : null;
        }

        /// <summary>A remote client makes its copy through the spawn handler or prefab of the asset id.</summary>
        internal static void OnObjectSpawn(NetworkMessage msg)
        {
            NetworkInstanceId netId = msg.reader.ReadNetworkId();
            NetworkHash128 assetId = msg.reader.ReadNetworkHash128();
            Vector3 position = msg.reader.ReadVector3();
            bool owner = msg.reader.ReadBoolean();
            GameObject go = null;
            if (s_SpawnHandlers.TryGetValue(assetId, out KeyValuePair<SpawnDelegate, UnSpawnDelegate> handler)) go = handler.Key(position, assetId);
            else if (s_Prefabs.TryGetValue(assetId, out GameObject prefab)) go = (GameObject)Object.Instantiate(prefab, position, Quaternion.identity);
            NetworkIdentity id = go == null ? null : go.GetComponent<NetworkIdentity>();
            if (id == null)
            {
                Debug.LogError("Failed to spawn server object, assetId=" + assetId + " netId=" + netId);
                return;
            }
            // No initial state is read and no OnStartClient or OnStartAuthority is run in this
            // stub, while Unity deserializes the spawn payload into the object's behaviours and
            // calls those callbacks.
            id.ResetState();
            id.netId = netId;
            id.assetId = assetId;
            id.isClient = true;
            id.isLocalPlayer = owner;
            id.hasAuthority = owner && id.localPlayerAuthority;
            id.clientConnection = msg.conn;
            msg.conn.client.scene[netId] = id;
            if (!s_Objects.ContainsKey(netId)) s_Objects[netId] = id;
        }

        internal static void OnObjectDestroy(NetworkMessage msg)
        {
            NetworkIdentity id = Find(msg, msg.reader.ReadNetworkId());
            if (id == null) return;
            msg.conn.client.scene.Remove(id.netId);
            Forget(id.netId, id);
            if (s_SpawnHandlers.TryGetValue(id.assetId, out KeyValuePair<SpawnDelegate, UnSpawnDelegate> handler)) handler.Value(id.gameObject);
            else Object.Destroy(id.gameObject);
        }

        internal static void OnRpc(NetworkMessage msg)
        {
            int rpcHash = msg.reader.ReadInt32();
            NetworkIdentity id = Find(msg, msg.reader.ReadNetworkId());
            if (id != null) NetworkBehaviour.InvokeHandler(rpcHash, id, msg.reader);
        }

        internal static void OnUpdateVars(NetworkMessage msg)
        {
            NetworkIdentity id = Find(msg, msg.reader.ReadNetworkId());
            if (id == null) return;
            foreach (NetworkBehaviour b in id.GetComponents<NetworkBehaviour>()) b.OnDeserialize(msg.reader, false);
        }
    }
}
