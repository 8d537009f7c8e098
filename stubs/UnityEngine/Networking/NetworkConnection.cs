// Stand-in for UNET's NetworkConnection: one end of an in-process link. A send serializes the message and queues it
// for the other end; the transport delivers the queue to that side's handlers on the frame tick.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public partial class NetworkConnection
    {
        public int hostId = -1;
        public int connectionId = -1;
        public string address;
        readonly List<PlayerController> m_PlayerControllers = new List<PlayerController>();

        internal NetworkConnection peer;
        internal Dictionary<short, NetworkMessageDelegate> handlers;
        /// <summary>The client owning a client-side end; null on the server side.</summary>
        internal NetworkClient client;
        internal int channelCount = 2;
        internal int rtt;
        internal readonly Queue<byte[]> inbox = new Queue<byte[]>();

        /// <summary>Stand-in: true from connecting until either end disconnects.</summary>
        public bool isConnected { get; internal set; }
        public List<PlayerController> playerControllers { get { return m_PlayerControllers; } }

        public virtual bool Send(short msgType, MessageBase msg) { return SendByChannel(msgType, msg, 0); }

        public virtual bool SendByChannel(short msgType, MessageBase msg, int channelId)
        {
            NetworkWriter writer = new NetworkWriter();
            writer.StartMessage(msgType);
            msg.Serialize(writer);
            writer.FinishMessage();
            return SendWriter(writer, channelId);
        }

        public virtual bool SendWriter(NetworkWriter writer, int channelId)
        {
            if (!isConnected || channelId < 0 || channelId >= channelCount) return false;
            NetworkTransport.Queue(peer, writer.ToArray());
            return true;
        }

        /// <summary>Closes both ends; the other end gets a Disconnect message.</summary>
        public virtual void Disconnect()
        {
            if (!isConnected) return;
            Close();
            peer.Close();
            peer.inbox.Clear();
            NetworkTransport.QueueSignal(peer, MsgType.Disconnect);
        }

        internal void Close()
        {
            isConnected = false;
            NetworkTransport.Unlink(this);
            if (client != null) client.OnClosed(this);
            else NetworkServer.RemoveConnection(this);
        }

        /// <summary>Hands each queued message to this side's handler, with the reader at the payload.</summary>
        internal void Deliver()
        {
            while (inbox.Count > 0)
            {
                NetworkReader reader = new NetworkReader(inbox.Dequeue());
                reader.ReadUInt16();
                NetworkMessage msg = new NetworkMessage { msgType = reader.ReadInt16(), conn = this, reader = reader };
                if (handlers.TryGetValue(msg.msgType, out NetworkMessageDelegate handler)) handler(msg);
            }
        }
    }
}
