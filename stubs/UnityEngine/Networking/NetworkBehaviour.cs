// Stand-in for UNET's NetworkBehaviour: roles from the object's NetworkIdentity, a dirty mask the server's sync pass
// serializes, and the command/RPC plumbing that weaver-generated (or hand-written) Call... methods use.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public partial class NetworkBehaviour : MonoBehaviour
    {
        public delegate void CmdDelegate(NetworkBehaviour obj, NetworkReader reader);

        static readonly Dictionary<int, KeyValuePair<Type, CmdDelegate>> s_Invokers = new Dictionary<int, KeyValuePair<Type, CmdDelegate>>();
        internal uint dirtyBits;

        NetworkIdentity identity { get { return GetComponent<NetworkIdentity>(); } }
        public bool isServer { get { NetworkIdentity id = identity; return id != null && id.isServer; } }
        public bool isClient { get { NetworkIdentity id = identity; return id != null && id.isClient; } }
        public NetworkInstanceId netId { get { NetworkIdentity id = identity; return id == null ? new NetworkInstanceId() : id.netId; } }

        public void SetDirtyBit(uint dirtyBit) { dirtyBits |= dirtyBit; }
        public void ClearAllDirtyBits() { dirtyBits = 0; }

        public virtual bool OnSerialize(NetworkWriter writer, bool initialState) { return false; }
        public virtual void OnDeserialize(NetworkReader reader, bool initialState) { }

        protected static void RegisterCommandDelegate(Type invokeClass, int cmdHash, CmdDelegate func)
        {
            s_Invokers[cmdHash] = new KeyValuePair<Type, CmdDelegate>(invokeClass, func);
        }

        /// <summary>
        /// Commands and RPCs share one table in this stub and the kind is not kept, so a hash runs
        /// whichever message carries it; Unity stores the invoke kind with each delegate and
        /// refuses a mismatch.
        /// </summary>
        protected static void RegisterRpcDelegate(Type invokeClass, int cmdHash, CmdDelegate func)
        {
            RegisterCommandDelegate(invokeClass, cmdHash, func);
        }

        /// <summary>Finishes a command message and sends it from this client copy to the server; needs authority.</summary>
        protected void SendCommandInternal(NetworkWriter writer, int channelId, string cmdName)
        {
            NetworkIdentity id = identity;
            if (id == null || !id.hasAuthority || id.clientConnection == null)
            {
                Debug.LogWarning("Trying to send command for object without authority: " + cmdName);
                return;
            }
            writer.FinishMessage();
            id.clientConnection.SendWriter(writer, channelId);
        }

        /// <summary>Finishes an RPC message and sends it from the server to every client.</summary>
        protected void SendRPCInternal(NetworkWriter writer, int channelId, string rpcName)
        {
            if (!isServer)
            {
                Debug.LogWarning("ClientRpc call on un-spawned object: " + rpcName);
                return;
            }
            writer.FinishMessage();
            NetworkServer.SendWriterToReady(writer, channelId);
        }

        internal static void InvokeHandler(int cmdHash, NetworkIdentity id, NetworkReader reader)
        {
            if (!s_Invokers.TryGetValue(cmdHash, out KeyValuePair<Type, CmdDelegate> invoker)) return;
            foreach (NetworkBehaviour b in id.GetComponents<NetworkBehaviour>())
            {
                if (invoker.Key.IsInstanceOfType(b))
                {
                    invoker.Value(b, reader);
                    return;
                }
            }
        }
    }
}
