// Stand-in for UNET's NetworkTransport: an in-process transport. Hosts hold loopback "ports" in a table of this
// process (a server's port is its own; discovery hosts may share one, like broadcast sockets); links are pairs of
// NetworkConnections whose queued messages are delivered on the frame tick. No socket is opened.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Networking
{
    public static partial class NetworkTransport
    {
        class Host
        {
            public int id, port, key = -1, version, subversion;
            public bool exclusive;
            public byte[] broadcast;
            public int broadcastPort, broadcastKey, broadcastVersion, broadcastSubversion, interval, lastSent;
            public readonly Queue<KeyValuePair<Host, byte[]>> received = new Queue<KeyValuePair<Host, byte[]>>();
            public KeyValuePair<Host, byte[]> current;
        }

        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        static readonly Dictionary<int, Host> hosts = new Dictionary<int, Host>();
        static readonly List<NetworkConnection> links = new List<NetworkConnection>();
        static readonly List<NetworkConnection> pending = new List<NetworkConnection>();
        static int nextHostId;

        static NetworkTransport()
        {
            EngineLoop.ResetServices += ResetAll;
            EngineLoop.Ticked += Pump;
        }

        static void ResetAll()
        {
            hosts.Clear();
            links.Clear();
            pending.Clear();
            IsStarted = false;
            EngineLoop.Ticked += Pump;
        }

        public static bool IsStarted { get; private set; }
        /// <summary>
        /// Only sets the flag, while UNET's Init starts the native transport layer.
        /// </summary>
        public static void Init() { IsStarted = true; }
        public static void Shutdown() { IsStarted = false; }

        /// <summary>Milliseconds on one monotonic clock for the whole process.</summary>
        public static int GetNetworkTimestamp() { return (int)clock.ElapsedMilliseconds; }

        internal static bool IsLoopback(string address)
        {
            return address == "localhost" || address == "::1" || (address != null && address.StartsWith("127."));
        }

        static int AddHost(int port, bool exclusive)
        {
            if (port < 0 || port > 65535) return -1;
            if (port != 0 && hosts.Values.Any(h => h.port == port && (exclusive || h.exclusive))) return -1;
            Host host = new Host { id = nextHostId++, port = port, exclusive = exclusive };
            hosts[host.id] = host;
            return host.id;
        }

        /// <summary>A server's host: fails if anything holds the port.</summary>
        internal static int AddServerHost(int port) { return AddHost(port, true); }
        internal static int AddClientHost() { return AddHost(0, false); }

        /// <summary>Fails (-1) for a port out of range or held by a server; other hosts may share a port.</summary>
        public static int AddHost(HostTopology topology, int port) { return AddHost(port, false); }

        public static bool RemoveHost(int hostId) { return hosts.Remove(hostId); }

        static NetworkConnection Find(int hostId, int connectionId, out byte error)
        {
            error = (byte)(hosts.ContainsKey(hostId) ? 0 : 1);
            NetworkConnection c = error != 0 ? null : links.Find(l => l.hostId == hostId && l.connectionId == connectionId);
            if (error == 0 && c == null) error = 2;
            return c;
        }

        public static int GetCurrentRTT(int hostId, int connectionId, out byte error)
        {
            NetworkConnection c = Find(hostId, connectionId, out error);
            return c == null ? 0 : c.rtt;
        }

        /// <summary>Stand-in only: sets the simulated round-trip time of a link (both ends).</summary>
        public static void SetCurrentRTT(NetworkConnection connection, int rtt)
        {
            connection.rtt = connection.peer.rtt = rtt;
        }

        public static int GetRemoteDelayTimeMS(int hostId, int connectionId, int remoteTime, out byte error)
        {
            return Find(hostId, connectionId, out error) == null ? 0 : Math.Max(0, GetNetworkTimestamp() - remoteTime);
        }

        public static bool SetBroadcastCredentials(int hostId, int key, int version, int subversion, out byte error)
        {
            error = (byte)(hosts.TryGetValue(hostId, out Host h) ? 0 : 1);
            if (h == null) return false;
            h.key = key;
            h.version = version;
            h.subversion = subversion;
            return true;
        }

        /// <summary>Sends the buffer every timeout ms, from the next tick on, to the hosts on broadcastPort whose credentials match.</summary>
        public static bool StartBroadcastDiscovery(int hostId, int broadcastPort, int key, int version, int subversion, byte[] buffer, int size, int timeout, out byte error)
        {
            error = (byte)(hosts.TryGetValue(hostId, out Host h) ? 0 : 1);
            if (h == null) return false;
            h.broadcast = new byte[size];
            Array.Copy(buffer, h.broadcast, size);
            h.broadcastPort = broadcastPort;
            h.broadcastKey = key;
            h.broadcastVersion = version;
            h.broadcastSubversion = subversion;
            h.interval = timeout;
            h.lastSent = GetNetworkTimestamp() - timeout;
            return true;
        }

        /// <summary>
        /// Only broadcast events come out here and buffer is never filled, while UNET also reports
        /// connect, disconnect and data events and copies received data into buffer.
        /// </summary>
        public static NetworkEventType ReceiveFromHost(int hostId, out int connectionId, out int channelId, byte[] buffer, int bufferSize, out int receivedSize, out byte error)
        {
            connectionId = channelId = receivedSize = 0;
            error = (byte)(hosts.TryGetValue(hostId, out Host h) ? 0 : 1);
            if (h == null || h.received.Count == 0) return NetworkEventType.Nothing;
            h.current = h.received.Dequeue();
            return NetworkEventType.BroadcastEvent;
        }

        public static void GetBroadcastConnectionInfo(int hostId, out string address, out int port, out byte error)
        {
            address = "127.0.0.1";
            error = (byte)(hosts.TryGetValue(hostId, out Host h) && h.current.Key != null ? 0 : 1);
            port = error == 0 ? h.current.Key.port : 0;
        }

        public static void GetBroadcastConnectionMessage(int hostId, byte[] buffer, int bufferSize, out int receivedSize, out byte error)
        {
            receivedSize = 0;
            error = (byte)(hosts.TryGetValue(hostId, out Host h) && h.current.Value != null ? 0 : 1);
            if (error != 0) return;
            receivedSize = Math.Min(bufferSize, h.current.Value.Length);
            Array.Copy(h.current.Value, buffer, receivedSize);
        }

        internal static void Link(NetworkConnection a, NetworkConnection b)
        {
            a.peer = b;
            b.peer = a;
            a.isConnected = b.isConnected = true;
            links.Add(a);
            links.Add(b);
        }

        internal static void Unlink(NetworkConnection c) { links.Remove(c); }

        internal static void Queue(NetworkConnection to, byte[] data)
        {
            to.inbox.Enqueue(data);
            if (!pending.Contains(to)) pending.Add(to);
        }

        /// <summary>Queues a message without payload (Connect, Disconnect).</summary>
        internal static void QueueSignal(NetworkConnection to, short msgType)
        {
            NetworkWriter writer = new NetworkWriter();
            writer.StartMessage(msgType);
            writer.FinishMessage();
            Queue(to, writer.ToArray());
        }

        /// <summary>One tick: due broadcasts go out, the server syncs dirty objects, queued messages are delivered.</summary>
        static void Pump()
        {
            int now = GetNetworkTimestamp();
            foreach (Host h in hosts.Values.ToArray())
            {
                if (h.broadcast == null || now - h.lastSent < h.interval) continue;
                h.lastSent = now;
                foreach (Host r in hosts.Values)
                {
                    if (r != h && r.port == h.broadcastPort && r.key == h.broadcastKey && r.version == h.broadcastVersion && r.subversion == h.broadcastSubversion)
                    {
                        r.received.Enqueue(new KeyValuePair<Host, byte[]>(h, h.broadcast));
                    }
                }
            }
            NetworkServer.SyncDirtyObjects();
            for (int round = 0; round < 100 && pending.Count > 0; round++)
            {
                NetworkConnection[] due = pending.ToArray();
                pending.Clear();
                foreach (NetworkConnection c in due) c.Deliver();
            }
        }
    }
}
