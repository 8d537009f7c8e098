/*
 * Runs the UNET-based uScript network nodes against a loopback server on port 7777 within one
 * process, using helpers that open the server, connect remote clients, build players with a
 * NetworkIdentity and set up message handlers. Most checks send something, call Tick so the frame
 * loop delivers it, and then inspect what clients or handlers recorded. Several tests also start
 * the manager's local client, so server and client roles coexist on the same objects. Nodes are
 * also fed null or unrelated objects to pin the fallback values they report.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.NetworkSystem;
using Xunit;

public class NetworkTests : NodeTest
{
    const int Port = 7777;

    static bool Listen()
    {
        uScriptAct_ServerListen listen = new uScriptAct_ServerListen();
        listen.In("", Port, null);
        return listen.Success;
    }

    static NetworkClient Remote()
    {
        NetworkClient client = new NetworkClient();
        client.Connect("127.0.0.1", Port);
        return client;
    }

    /// <summary>
    /// Builds a bare networked object; localPlayerAuthority decides whether its owning client may
    /// act on it, which the command and condition tests rely on.
    /// </summary>
    static GameObject Player(bool localPlayerAuthority = false)
    {
        GameObject go = new GameObject("player");
        go.AddComponent<NetworkIdentity>().localPlayerAuthority = localPlayerAuthority;
        return go;
    }

    /// <summary>A remote client with a player on its server connection, recording the custom messages (id 100) it gets.</summary>
    static (NetworkClient client, GameObject player, List<NetworkMessage> got) RemoteWithPlayer()
    {
        NetworkClient client = Remote();
        List<NetworkMessage> got = new List<NetworkMessage>();
        // The handler for id 100 is registered before the player is added, so messages sent to
        // this client afterwards are recorded.
        client.RegisterHandler(100, got.Add);
        GameObject player = Player();
        // Relies on the newest server connection being the one Remote just opened.
        NetworkServer.AddPlayerForConnection(NetworkServer.connections.Last(), player, 0);
        return (client, player, got);
    }

    /// <summary>A message handler listing the messages, recording what it receives.</summary>
    static NetworkMessageHandler Handler(List<NetworkMessage> got, params (string name, short id)[] messages)
    {
        GameObject go = new GameObject("handler");
        // The object is inactive while messagesToHandle is filled and then activated, so the
        // component is enabled only once the list is complete.
        go.SetActive(false);
        NetworkMessageHandler handler = go.AddComponent<NetworkMessageHandler>();
        foreach ((string name, short id) in messages)
        {
            handler.messagesToHandle.Add(new NetworkMessageHandler.HandledMessage { name = name, typeId = id });
        }
        handler.MessageReceived += (h, name, msg) => got.Add(msg);
        go.SetActive(true);
        return handler;
    }

    static NetworkIdentity Id(GameObject go) { return go.GetComponent<NetworkIdentity>(); }

    [Fact]
    public void ServerConfiguresListensAndShutsDown()
    {
        new uScriptAct_ServerConfigure().In(out int max);
        // The configure node reports the configurator's maximum and sets the log filter to Warn.
        Assert.Equal(ConnectionConfigurator.MaxPlayerConnections, max);
        Assert.Equal((int)LogFilter.FilterLevel.Warn, LogFilter.currentLogLevel);
        Assert.True(Listen());
        Assert.NotEqual(-1, NetworkServer.serverHostId);
        Assert.True(NetworkTransport.IsStarted);
        uScriptAct_ServerListen again = new uScriptAct_ServerListen();
        // A second listen on the same port fails while the first server is up.
        again.In("127.0.0.1", Port, null);
        Assert.True(again.Failed);

        // One client more than the maximum is opened; the first max of them connect and the last
        // is refused.
        List<NetworkClient> clients = Enumerable.Range(0, max + 1).Select(i => Remote()).ToList();
        Assert.All(clients.Take(max), c => Assert.True(c.isConnected));
        Assert.False(clients[max].isConnected);

        // Shutting down with only the first flag stops the server and drops its clients while the
        // transport keeps running; the second flag shuts the transport down as well.
        new uScriptAct_ServerShutdown().In(true, false);
        Assert.Equal(-1, NetworkServer.serverHostId);
        Assert.False(clients[0].isConnected);
        Assert.True(NetworkTransport.IsStarted);
        new uScriptAct_ServerShutdown().In(false, true);
        Assert.False(NetworkTransport.IsStarted);
    }

    [Fact]
    public void ServerAddsRemovesAndDisconnectsPlayers()
    {
        Listen();
        List<NetworkMessage> got = new List<NetworkMessage>();
        Handler(got, ("AddPlayer", MsgType.AddPlayer));
        NetworkClient client = Remote();
        List<NetworkMessage> clientGot = new List<NetworkMessage>();
        client.RegisterHandler(MsgType.Disconnect, clientGot.Add);
        // The client's AddPlayer request carries the raw bytes 9, 8 and reaches the handler after
        // one Tick.
        ClientScene.AddPlayer(client.connection, 0, new NetworkRawDataMessage { rawData = new byte[] { 9, 8 } });
        Tick();
        NetworkMessage msg = got.Single();

        uScriptAct_ProcessAddPlayerMessage process = new uScriptAct_ProcessAddPlayerMessage();
        // No player is attached yet, so processing gives controller id 0, a null player and the
        // extra bytes, and leaves the reader at position 4.
        process.In(msg, out int id, out GameObject player, out object bytes);
        Assert.Equal((0, null), (id, player));
        Assert.Equal(new byte[] { 9, 8 }, (byte[])bytes);
        Assert.Equal(4u, msg.reader.Position);
        // A null message yields an empty byte array rather than null.
        new uScriptAct_ProcessAddPlayerMessage().In(null, out id, out player, out bytes);
        Assert.Empty((byte[])bytes);

        uScriptAct_ServerAddPlayerForConnection add = new uScriptAct_ServerAddPlayerForConnection();
        GameObject p = Player();
        // Adding p for the message's connection makes it the controller 0 object, gives it a
        // network id and binds it to that connection; the extra bytes come back as well.
        add.In(msg, p, out bytes);
        Assert.Equal(new byte[] { 9, 8 }, (byte[])bytes);
        Assert.Same(p, msg.conn.playerControllers[0].gameObject);
        Assert.False(Id(p).netId.IsEmpty());
        Assert.Same(msg.conn, Id(p).connectionToClient);
        ClientScene.AddPlayer(client.connection, 0, new NetworkRawDataMessage { rawData = new byte[] { 9, 8 } });
        Tick();
        // A second request for controller 0 now reports p as the existing player.
        process.In(got.Last(), out id, out player, out bytes);
        Assert.Same(p, player);
        // A null player yields an empty byte array.
        add.In(msg, null, out bytes);
        Assert.Empty((byte[])bytes);

        // A null player is ignored; removing p empties the connection's controllers, and the
        // object is destroyed on the next Tick.
        new uScriptAct_ServerRemovePlayerForConnection().In(null, null);
        new uScriptAct_ServerRemovePlayerForConnection().In(p, null);
        Assert.Empty(msg.conn.playerControllers);
        Tick();
        Assert.True(p == null);

        GameObject p2 = Player();
        NetworkServer.AddPlayerForConnection(msg.conn, p2, 0);
        // Disconnecting through the player drops the client and empties slot 1 of the server's
        // connection list; after a Tick the client has handled one Disconnect message.
        new uScriptAct_ServerDisconnectPlayerForConnection().In(p2, null);
        Assert.False(client.isConnected);
        Assert.Null(NetworkServer.connections[1]);
        Tick();
        Assert.Single(clientGot);
    }

    [Fact]
    public void ServerSpawnsAndClientSpawnHandlerHandsOverInstance()
    {
        Listen();
        NetworkHash128 asset = NetworkHash128.Parse("0176acd452adc180");
        GameObject h = new GameObject("spawner");
        h.SetActive(false);
        // The spawn handler stays inactive until its assetId is set, so it is enabled with the id
        // in place.
        NetworkClientSceneSpawnHandler handler = h.AddComponent<NetworkClientSceneSpawnHandler>();
        handler.assetId = asset.ToString();
        h.SetActive(true);
        GameObject x = Player();
        // When the remote client is asked to spawn that asset, the handler hands over x as the
        // instance, so x takes s's network id and is the object the client scene finds for it.
        handler.SpawnRequested += (sh, pos, a) => new uScriptAct_ClientSpawnHandlerInstance().In(h, x);
        Remote();
        GameObject s = Player();
        ClientScene.RegisterPrefab(s, asset);
        new uScriptAct_ServerSpawn().In(s);
        Tick();
        Assert.Equal(Id(s).netId, Id(x).netId);
        Assert.Same(x, ClientScene.FindLocalObject(Id(s).netId));

        // With the local client running, the spawned object is itself the client-side instance and
        // is found at once, with no Tick.
        NetworkClientManager.Instance.StartLocalClient();
        GameObject o = Player();
        new uScriptAct_ServerSpawn().In(o);
        NetworkInstanceId netId = Id(o).netId;
        Assert.False(netId.IsEmpty());
        Assert.Same(o, ClientScene.FindLocalObject(netId));
        // Unspawning a null object does nothing; unspawning o removes it from the client scene
        // after a Tick but does not destroy it.
        new uScriptAct_ServerUnspawn().In(o);
        new uScriptAct_ServerUnspawn().In(null);
        Tick();
        Assert.Null(ClientScene.FindLocalObject(netId));
        Assert.True(o != null);
    }

    [Fact]
    public void ServerSendsCustomMessagesToChosenPlayers()
    {
        Listen();
        NetworkClientManager.Instance.StartLocalClient();
        List<NetworkMessage> localGot = new List<NetworkMessage>();
        NetworkClientManager.Instance.Client.RegisterHandler(100, localGot.Add);
        NetworkServer.AddPlayerForConnection(NetworkServer.localConnections[0], Player(), 0);
        var (c1, p1, got1) = RemoteWithPlayer();
        var (c2, p2, got2) = RemoteWithPlayer();
        GameObject target = Player();
        NetworkServer.Spawn(target);
        Tick();

        int before = NetworkTransport.GetNetworkTimestamp();
        // Only p1's client gets the message aimed at p1, and the outbound count for id 100 becomes
        // 1.
        new uScriptAct_ServerSendCustomMessage().In(100, p1, target, 0, new byte[] { 1, 2, 3 });
        Tick();
        Assert.Equal((1, 0, 0), (got1.Count, got2.Count, localGot.Count));
        Assert.Equal(1, NetworkClientManager.OutboundServerMessagesWithId(100));
        NetworkMessage msg = got1[0];
        uint position = msg.reader.Position;
        // Processing returns the payload, the target object and a timestamp taken between the send
        // and now, and leaves the reader where it was.
        new uScriptAct_ProcessCustomMessage().In(msg, out object bytes, out GameObject t, out int timestamp);
        Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])bytes);
        Assert.Same(target, t);
        Assert.InRange(timestamp, before, NetworkTransport.GetNetworkTimestamp());
        Assert.Equal(position, msg.reader.Position);
        new uScriptAct_ProcessCustomMessage().In(null, out bytes, out t, out timestamp);
        Assert.Equal((null, null, 0), (bytes, t, timestamp));

        // The broadcast skips p1, passed as the fifth argument, so only the second remote client
        // gets it, and the local client gets nothing.
        new uScriptAct_ServerSendCustomMessageAll().In(100, null, 0, new byte[] { 1 }, p1, false);
        Tick();
        Assert.Equal((1, 1, 0), (got1.Count, got2.Count, localGot.Count));
        // The list holds p1 twice and a null; each listed client gets one message and the null is
        // skipped.
        new uScriptAct_ServerSendCustomMessageList().In(100, new[] { p1, p1, null, p2 }, null, 0, new byte[] { 1 });
        Tick();
        Assert.Equal((2, 2, 0), (got1.Count, got2.Count, localGot.Count));

        // None of these five sends arrives: MsgType.Highest, 32768, 47 and 40000 as ids, and a
        // fourth argument of 5. The outbound total stays at 4, the earlier one single, one
        // broadcast and two list messages.
        new uScriptAct_ServerSendCustomMessage().In(MsgType.Highest, p1, null, 0, null);
        new uScriptAct_ServerSendCustomMessage().In(32768, p1, null, 0, null);
        new uScriptAct_ServerSendCustomMessageAll().In(47, null, 0, null, null, true);
        new uScriptAct_ServerSendCustomMessageList().In(40000, new[] { p1 }, null, 0, null);
        new uScriptAct_ServerSendCustomMessage().In(100, p1, null, 5, null);
        Tick();
        Assert.Equal((2, 2, 0), (got1.Count, got2.Count, localGot.Count));
        Assert.Equal(4, NetworkClientManager.OutboundServerMessages);
    }

    [Fact]
    public void ProcessesErrorAndConnectionInfo()
    {
        Listen();
        List<NetworkMessage> got = new List<NetworkMessage>();
        // The handler listens for both the error id and custom id 100, so got collects the error
        // first and then the two chat messages in send order.
        Handler(got, ("Error", MsgType.Error), ("Chat", 100));
        NetworkClientManager.Instance.StartLocalClient();
        NetworkServer.localConnections[0].Send(MsgType.Error, new ErrorMessage { errorCode = 6 });
        Tick();
        uScriptAct_ProcessErrorMessage error = new uScriptAct_ProcessErrorMessage();
        // Processing the error gives the text with code 6 and also writes that text to the Debug
        // log; a null message gives an empty text and 0.
        error.In(got.Single(), out string text, out int code);
        Assert.Equal(("Network error with code: 6", 6), (text, code));
        Assert.Contains(Debug.Messages, m => m.Contains(text));
        error.In(null, out text, out code);
        Assert.Equal(("", 0), (text, code));

        uScriptAct_GetMessageConnectionInfo info = new uScriptAct_GetMessageConnectionInfo();
        NetworkClient remote = Remote();
        GameObject p = Player();
        NetworkServer.AddPlayerForConnection(NetworkServer.connections[1], p, 0);
        remote.connection.Send(100, new NetworkRawDataMessage());
        NetworkClientManager.Instance.Client.connection.Send(100, new NetworkRawDataMessage());
        Tick();
        // The remote client's message reports connection 1 on the server's host id, the loopback
        // address, not local, with p as its player.
        info.In(got[1], out int connId, out int hostId, out string address, out bool local, out GameObject[] players);
        Assert.Equal((1, NetworkServer.serverHostId, "127.0.0.1", false), (connId, hostId, address, local));
        Assert.Equal(new[] { p }, players);
        info.In(got[2], out connId, out hostId, out address, out local, out players);
        // The local client's message reports connection 0, host id -1 and the address localClient;
        // a null message gives -1, -1, an empty address, false and no players.
        Assert.Equal((0, -1, "localClient", true), (connId, hostId, address, local));
        info.In(null, out connId, out hostId, out address, out local, out players);
        Assert.Equal((-1, -1, "", false, 0), (connId, hostId, address, local, players.Length));
    }

    [Fact]
    public void ResolvesMessageTypeIds()
    {
        uScriptAct_ResolveMessageTypeNameToId resolve = new uScriptAct_ResolveMessageTypeNameToId();
        int[] ids = new[] { "AddPlayer", "NoSuch", null }.Select(n => { resolve.In(n, out int id); return id; }).ToArray();
        // AddPlayer resolves to its message type value 37; an unknown name and null both give -1.
        Assert.Equal(new[] { 37, -1, -1 }, ids);

        NetworkMessageHandler handler = Handler(new List<NetworkMessage>(), ("Chat", 100));
        uScriptAct_GetMessageHandlerTypeIdWithName byName = new uScriptAct_GetMessageHandlerTypeIdWithName();
        // The name lookup uses the handler's own list: Chat gives 100, an unlisted name -1, and an
        // object without a handler -1.
        byName.In(handler.gameObject, "Chat", out int typeId);
        Assert.Equal(100, typeId);
        byName.In(handler.gameObject, "Other", out typeId);
        Assert.Equal(-1, typeId);
        byName.In(new GameObject(), "Chat", out typeId);
        Assert.Equal(-1, typeId);
    }

    [Fact]
    public void QueriesIdentities()
    {
        Listen();
        GameObject o = Player();
        ClientScene.RegisterPrefab(o, NetworkHash128.Parse("0176acd452adc180"));
        uScriptAct_GetIdentityAssetId asset = new uScriptAct_GetIdentityAssetId();
        // Registering o under a hash makes its asset id the 32-character string shown and valid; a
        // player never registered reports valid false, and an object with no identity gives an
        // empty id.
        asset.In(o, out string assetId, out bool valid);
        Assert.Equal(("00000000000000000176acd452adc180", true), (assetId, valid));
        asset.In(Player(), out assetId, out valid);
        Assert.Equal((new string('0', 32), false), (assetId, valid));
        asset.In(new GameObject(), out assetId, out valid);
        Assert.Equal(("", false), (assetId, valid));

        uScriptAct_GetIdentityInstanceId instance = new uScriptAct_GetIdentityInstanceId();
        instance.In(o, out NetworkInstanceId netId, out int asInt, out valid);
        // Before o is spawned its id reads as 0 and invalid; a null object gives
        // NetworkInstanceId.Invalid and -1.
        Assert.Equal((0, false), (asInt, valid));
        instance.In(null, out netId, out asInt, out valid);
        Assert.Equal((NetworkInstanceId.Invalid, -1, false), (netId, asInt, valid));
        NetworkClientManager.Instance.StartLocalClient();
        NetworkServer.Spawn(Player());
        NetworkServer.Spawn(o);
        instance.In(o, out netId, out asInt, out valid);
        // Another player is spawned first, so o gets the second id, 2.
        Assert.Equal((2u, 2, true), (netId.Value, asInt, valid));

        uScriptAct_FindLocalObjectInClientScene find = new uScriptAct_FindLocalObjectInClientScene();
        find.In(2, out GameObject found);
        Assert.Same(o, found);
        find.In(-1, out found);
        Assert.Null(found);
        // After the server shuts down, the id 2 no longer finds anything.
        new uScriptAct_ServerShutdown().In(true, false);
        find.In(2, out found);
        Assert.Null(found);

        uScriptCon_CompareNetworkInstanceIds compare = new uScriptCon_CompareNetworkInstanceIds();
        // Separately constructed ids with the same value count as Same.
        compare.In(new NetworkInstanceId(5), new NetworkInstanceId(5));
        Assert.True(compare.Same);
        compare.In(new NetworkInstanceId(5), new NetworkInstanceId(6));
        Assert.True(compare.Different);
    }

    /// <summary>
    /// Runs the server, client, local-player and authority condition nodes on one object and
    /// returns their True outputs in that order.
    /// </summary>
    static bool[] Conditions(GameObject go)
    {
        uScriptCon_IdentityIsServer server = new uScriptCon_IdentityIsServer();
        uScriptCon_IdentityIsClient client = new uScriptCon_IdentityIsClient();
        uScriptCon_IdentityIsLocalPlayer local = new uScriptCon_IdentityIsLocalPlayer();
        uScriptCon_IdentityHasAuthority authority = new uScriptCon_IdentityHasAuthority();
        server.In(go);
        client.In(go);
        local.In(go);
        authority.In(go);
        return new[] { server.True, client.True, local.True, authority.True };
    }

    [Fact]
    public void IdentityConditionsFollowRoles()
    {
        Listen();
        NetworkClientManager.Instance.StartLocalClient();
        GameObject own = Player(true);
        NetworkServer.AddPlayerForConnection(NetworkServer.localConnections[0], own, 0);
        // A player with local player authority on the local connection passes all four checks at
        // once.
        Assert.Equal(new[] { true, true, true, true }, Conditions(own));

        NetworkClientManager.Instance.Disconnect();
        Remote();
        GameObject remote = Player(true);
        NetworkServer.AddPlayerForConnection(NetworkServer.connections.Last(), remote, 0);
        // Once the local client is gone, a remote client's player is seen here only as a server
        // object; null and an object without identity fail every check.
        Assert.Equal(new[] { true, false, false, false }, Conditions(remote));
        Assert.Equal(new[] { false, false, false, false }, Conditions(null));
        Assert.Equal(new[] { false, false, false, false }, Conditions(new GameObject()));
    }

    [Fact]
    public void ReportsConnectionStateAndTiming()
    {
        uScriptCon_ClientIsConnected connected = new uScriptCon_ClientIsConnected();
        uScriptAct_GetClientReturnTripTime clientRtt = new uScriptAct_GetClientReturnTripTime();
        uScriptAct_GetServerReturnTripTime serverRtt = new uScriptAct_GetServerReturnTripTime();
        uScriptAct_GetRemoteDelayTime delay = new uScriptAct_GetRemoteDelayTime();
        uScriptAct_GetServerConnectionCount count = new uScriptAct_GetServerConnectionCount();
        connected.In();
        clientRtt.In(out int rtt);
        delay.In(null, 0, out int ms);
        // Before any listen there is no client, and both round-trip time and remote delay report
        // MaximumPing.
        Assert.Equal((false, NetworkClientManager.MaximumPing, NetworkClientManager.MaximumPing), (connected.True, rtt, ms));

        Listen();
        NetworkClientManager manager = NetworkClientManager.Instance;
        manager.StartLocalClient();
        GameObject own = Player();
        NetworkServer.AddPlayerForConnection(NetworkServer.localConnections[0], own, 0);
        var (c1, p1, got1) = RemoteWithPlayer();
        var (c2, p2, got2) = RemoteWithPlayer();
        connected.In();
        clientRtt.In(out rtt);
        count.In(out int remotes, out int locals);
        // The local client counts as connected with round-trip 0, and the server sees two remote
        // connections and one local.
        Assert.Equal((true, 0, 2, 1), (connected.True, rtt, remotes, locals));

        // The server round-trip node reports the 30 set on p1's connection; a null player gives
        // MaximumPing.
        NetworkTransport.SetCurrentRTT(Id(p1).connectionToClient, 30);
        serverRtt.In(p1, out rtt);
        Assert.Equal(30, rtt);
        serverRtt.In(null, out rtt);
        Assert.Equal(NetworkClientManager.MaximumPing, rtt);

        uScriptAct_GetNetworkTimestamp timestamp = new uScriptAct_GetNetworkTimestamp();
        timestamp.In(out int t0);
        Thread.Sleep(100);
        timestamp.In(out int t1);
        // The timestamp advances by at least the 100 ms sleep; the 1000 bound leaves room for a
        // slow host.
        Assert.InRange(t1 - t0, 100, 1000);
        // For a remote player the delay since t0 is at least the sleep; the local player gives 0,
        // and an object without identity MaximumPing.
        delay.In(p1, t0, out ms);
        Assert.InRange(ms, 100, 1000);
        delay.In(own, t0, out ms);
        Assert.Equal(0, ms);
        delay.In(new GameObject(), t0, out ms);
        Assert.Equal(NetworkClientManager.MaximumPing, ms);

        // Disconnecting one remote client leaves one remote and the one local connection.
        c1.Disconnect();
        count.In(out remotes, out locals);
        Assert.Equal((1, 1), (remotes, locals));

        // After the manager connects as a remote client, the client round-trip node reads that
        // connection's RTT, 20, and the delay node with a null player now measures at least the
        // sleep instead of MaximumPing.
        manager.Connect("127.0.0.1", Port);
        NetworkTransport.SetCurrentRTT(manager.Client.connection, 20);
        clientRtt.In(out rtt);
        delay.In(null, t0, out ms);
        Assert.Equal(20, rtt);
        Assert.InRange(ms, 100, 1000);
    }

    [Fact]
    public void CommandsAndRemoteCommandsReachTheOtherCopies()
    {
        Listen();
        GameObject template = Player(true);
        template.AddComponent<NetworkBehaviourEvents>();
        ClientScene.RegisterPrefab(template, NetworkHash128.Parse("5"));
        NetworkClient owner = Remote();
        Remote();
        GameObject s = Object.Instantiate(template);
        // s is the server copy owned by connection 1, the owner client; after a Tick each remote
        // client holds a copy, the owner's as local player (mine) and the other client's as other.
        NetworkServer.AddPlayerForConnection(NetworkServer.connections[1], s, 0);
        Tick();
        NetworkIdentity[] copies = Object.FindObjectsOfType<NetworkIdentity>().Where(i => i.isClient).ToArray();
        GameObject mine = copies.Single(i => i.isLocalPlayer).gameObject, other = copies.Single(i => !i.isLocalPlayer).gameObject;

        List<string> log = new List<string>();
        // Commands are observed on the server copy s, remote commands on every client copy.
        s.GetComponent<NetworkBehaviourEvents>().CommandReceived += (e, name, data) => log.Add("cmd " + name + string.Join(",", data));
        foreach (NetworkIdentity copy in copies)
        {
            copy.GetComponent<NetworkBehaviourEvents>().RemoteCommandReceived += (e, name, data) => log.Add("rpc " + name + data.Length);
        }
        uScriptAct_NetworkBehaviorCommand command = new uScriptAct_NetworkBehaviorCommand();
        // Only mine, the owning client copy, gets commands through: byte 7 is logged as "7", an
        // empty array adds nothing after the name, and the calls from the server copy and the
        // non-owner copy are dropped.
        command.In(mine, "Jump", new byte[] { 7 });
        command.In(mine, "Jump", new byte[0]);
        command.In(s, "Ignored", null);
        command.In(other, "NoAuthority", null);
        Tick();
        Assert.Equal(new[] { "cmd Jump7", "cmd Jump" }, log);

        log.Clear();
        uScriptAct_NetworkBehaviorRemoteCommand remote = new uScriptAct_NetworkBehaviorRemoteCommand();
        // A remote command from the server copy reaches both client copies, with a null payload
        // arriving as length 0; one issued from a client copy is dropped.
        remote.In(s, "Boom", null);
        remote.In(mine, "Ignored", null);
        Tick();
        Assert.Equal(new[] { "rpc Boom0", "rpc Boom0" }, log);

        List<uint> masks = new List<uint>();
        int reads = 0;
        s.GetComponent<NetworkBehaviourEvents>().Serializing += (e, w, mask, initial) => masks.Add(mask);
        mine.GetComponent<NetworkBehaviourEvents>().Deserializing += (e, r, initial) => reads++;
        uScriptAct_SetNetworkBehaviorDirtyBitMask dirty = new uScriptAct_SetNetworkBehaviorDirtyBitMask();
        // Each dirty mask set leads to one Serializing call on s with the mask the test lists and
        // one Deserializing on mine; the extra tick after 259 serializes nothing more.
        dirty.In(s, 3);
        Tick();
        dirty.In(s, 259);
        Tick(2);
        Assert.Equal(new uint[] { 8, 8 }, masks);
        Assert.Equal(2, reads);
    }

    [Fact]
    public void WritesAndReadsRawBytes()
    {
        NetworkWriter writer = new NetworkWriter();
        uScriptAct_NetworkWriterWritePrimitives write = new uScriptAct_NetworkWriterWritePrimitives();
        // Each write method puts only its own value: true as 1, byte 300 wraps to 44 (0x2C), short
        // 40000 is 0x9C40 stored low byte first, int -2 is FE FF FF FF, and 1.5f is 00 00 C0 3F.
        // The write with a null writer adds nothing.
        write.WriteBool(writer, true, 0, 0, 0, 0);
        write.WriteByte(writer, false, 300, 0, 0, 0);
        write.WriteShort(writer, false, 0, 40000, 0, 0);
        write.WriteInteger(writer, false, 0, 0, -2, 0);
        write.WriteSingle(writer, false, 0, 0, 0, 1.5f);
        write.WriteSingle(null, false, 0, 0, 0, 1.5f);
        byte[] bytes = writer.ToArray();
        Assert.Equal(new byte[] { 1, 0x2C, 0x40, 0x9C, 0xFE, 0xFF, 0xFF, 0xFF, 0, 0, 0xC0, 0x3F }, bytes);

        NetworkReader reader = new NetworkReader(bytes);
        uScriptAct_NetworkReaderReadPrimitives read = new uScriptAct_NetworkReaderReadPrimitives();
        // Each read fills only its own output and zeroes the others, which is why b is false after
        // ReadByte and sh and i are 0 after later reads.
        read.ReadBool(reader, out bool b, out int by, out int sh, out int i, out float f);
        Assert.True(b);
        read.ReadByte(reader, out b, out by, out sh, out i, out f);
        Assert.Equal((false, 44), (b, by));
        read.ReadShort(reader, out b, out by, out sh, out i, out f);
        // The stored 40000 reads back as a signed short: 40000 - 65536 = -25536.
        Assert.Equal(-25536, sh);
        read.ReadInteger(reader, out b, out by, out sh, out i, out f);
        Assert.Equal((0, -2), (sh, i));
        read.ReadSingle(reader, out b, out by, out sh, out i, out f);
        Assert.Equal((0, 1.5f), (i, f));
        // A null reader gives 0f.
        read.ReadSingle(null, out b, out by, out sh, out i, out f);
        Assert.Equal(0f, f);

        uScriptAct_NetworkWriterWriteBytes writeBytes = new uScriptAct_NetworkWriterWriteBytes();
        writer = new NetworkWriter();
        // With type id -1 the bytes get a 16-bit length prefix, 3 then 0; a string instead of a
        // byte array writes nothing.
        writeBytes.In(writer, new byte[] { 1, 2, 3 }, -1);
        writeBytes.In(writer, "not bytes", -1);
        Assert.Equal(new byte[] { 3, 0, 1, 2, 3 }, writer.ToArray());
        uScriptAct_NetworkReaderReadBytes readBytes = new uScriptAct_NetworkReaderReadBytes();
        readBytes.In(new NetworkReader(writer.ToArray()), out object payload);
        Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])payload);
        // A null reader yields an empty array.
        readBytes.In(null, out payload);
        Assert.Empty((byte[])payload);
        // A type id of 100 restarts the writer as a message: a 16-bit length 5 covering the
        // length-prefixed payload, the id 100 as two bytes, then 3, 0, 1, 2, 3; the earlier bytes
        // are not kept.
        writeBytes.In(writer, new byte[] { 1, 2, 3 }, 100);
        Assert.Equal(new byte[] { 5, 0, 100, 0, 3, 0, 1, 2, 3 }, writer.ToArray());
        writeBytes.In(writer, new byte[] { 1, 2, 3 }, 40000);
        // For id 40000 the test checks only the two id bytes after the length.
        Assert.Equal(new byte[] { 0x41, 0x1C }, writer.ToArray().Skip(2).Take(2));
    }
}
