/*
 * Drives the local discovery and remote matchmaking nodes through components added to fresh game
 * objects, checking results through the components' events and the nodes' Success and Failed
 * outputs. The discovery test also opens the server on port 7777 so that a discovery start on that
 * port can be seen to fail.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.Types;
using Xunit;

public class MatchMakingTests : NodeTest
{
    /// <summary>
    /// Each component gets its own new object, so the managers in a test do not share an object.
    /// </summary>
    static T Make<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    [Fact]
    public void LocalDiscoveryFindsBroadcastsOnASharedPort()
    {
        NetworkLocalDiscoveryManager d = Make<NetworkLocalDiscoveryManager>("D");
        NetworkLocalDiscoveryManager l = Make<NetworkLocalDiscoveryManager>("L");
        List<byte[]> heard = new List<byte[]>();
        l.BroadcastReceived += (m, address, payload) => heard.Add(payload);
        uScriptAct_LocalDiscoveryStart start = new uScriptAct_LocalDiscoveryStart();
        // D starts with the payload {1,2} and the flag false, L with no payload and the flag true
        // on the same port; after two ticks L has received D's payload.
        start.In(d.gameObject, 47777, new byte[] { 1, 2 }, false);
        Assert.True(start.Success);
        start.In(l.gameObject, 47777, null, true);
        Assert.True(start.Success);
        Tick(2);
        Assert.Equal(new byte[] { 1, 2 }, heard.First());

        Assert.True(NetworkServer.Listen(7777));
        // Port 7777 is already held by the server listen, -1 is not a valid port and a null object
        // has no manager, and each of these starts reports Failed.
        start.In(Make<NetworkLocalDiscoveryManager>("X").gameObject, 7777, null, true);
        Assert.True(start.Failed);
        start.In(l.gameObject, -1, null, true);
        Assert.True(start.Failed);
        start.In(null, 47777, null, true);
        Assert.True(start.Failed);

        uScriptAct_LocalDiscoveryStop stop = new uScriptAct_LocalDiscoveryStop();
        stop.In(d.gameObject);
        stop.In(null);
        Assert.False(d.IsRunning);
    }

    [Fact]
    public void RemoteMatchMakingCreatesListsJoinsAndDrops()
    {
        NetworkRemoteMatchMaking host = Make<NetworkRemoteMatchMaking>("host");
        NetworkRemoteMatchMaking guest = Make<NetworkRemoteMatchMaking>("guest");
        MatchInfo created = null, joined = null;
        List<MatchInfoSnapshot> listed = null;
        // Only the first info is kept, so created stays the Room match and the later Secret match
        // does not replace it; the Neg match with size -1 sets nothing.
        host.MatchCreated += (m, ok, info) => created = created ?? info;
        guest.MatchJoined += (m, ok, info) => joined = info;
        guest.MatchesListed += (m, ok, matches) => listed = matches;
        uScriptAct_RemoteMatchListRequest list = new uScriptAct_RemoteMatchListRequest();

        new uScriptAct_RemoteMatchCreate().In(host.gameObject, "Neg", -1, "", 0);
        Assert.Null(created);
        new uScriptAct_RemoteMatchCreate().In(host.gameObject, "Room", 4, "", 0);
        new uScriptAct_RemoteMatchCreate().In(host.gameObject, "Secret", 4, "pw", 0);
        // With the last flag false the password-protected Secret match is left out of the list;
        // with true it is included.
        list.In(guest.gameObject, 0, 10, 0, "", false);
        Assert.Equal(new[] { "Room" }, listed.Select(s => s.name));
        list.In(guest.gameObject, 0, 10, 0, "", true);
        Assert.Equal(new[] { "Room", "Secret" }, listed.Select(s => s.name));
        MatchInfoSnapshot room = listed[0];
        Assert.Equal((4, 1, created.networkId), (room.maxSize, room.currentSize, room.networkId));

        ulong id = (ulong)created.networkId;
        new uScriptAct_RemoteMatchJoin().In(guest.gameObject, 999, id.ToString(), "", 0);
        Assert.Equal(created.networkId, joined.networkId);
        // room is the snapshot from the earlier listing, and the test expects its currentSize to
        // follow the join to 2 and the drop back to 1, even with a non-numeric last argument to
        // the drop.
        Assert.Equal(2, room.currentSize);
        new uScriptAct_RemoteMatchDrop().In(guest.gameObject, id, "not a number");
        Assert.Equal(1, room.currentSize);

        // Resetting the host's matchmaking removes its matches, so the next listing is empty.
        new uScriptAct_RemoteMatchMakingReset().In(host.gameObject);
        list.In(guest.gameObject, 0, 10, 0, "", true);
        Assert.Empty(listed);
    }
}
