using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The client side of the game's networking: owns its one NetworkClient (a remote client or the host's local
/// client), reports its ids, state and ping, and counts the server's outbound custom-message traffic.
/// </summary>
public class NetworkClientManager : SingletonMonoBehavior<NetworkClientManager>
{
	/// <summary>The ping reported when none can be measured.</summary>
	public const int MaximumPing = 9999;

	static readonly Dictionary<int, int> outboundMessagesById = new Dictionary<int, int>();

	NetworkClient client;

	/// <summary>Messages the server sent since the last reset.</summary>
	public static int OutboundServerMessages { get { return outboundMessagesById.Values.Sum(); } }

	public NetworkClient Client { get { return client; } }
	public bool IsConnected { get { return client != null && client.isConnected; } }
	/// <summary>The client connection's id (0 for a host's local client), -1 with no connection.</summary>
	public int ConnectionId { get { return IsConnected ? client.connection.connectionId : -1; } }
	/// <summary>The client connection's transport host (-1 for a local client or with no connection).</summary>
	public int HostId { get { return IsConnected ? client.connection.hostId : -1; } }

	/// <summary>Ping to the host in ms: MaximumPing when not connected, 0 for the host's own local client.</summary>
	public int ReturnTripTime
	{
		get
		{
			if (!IsConnected)
			{
				return MaximumPing;
			}
			if (HostId == -1)
			{
				return 0;
			}
			byte error;
			return NetworkTransport.GetCurrentRTT(HostId, ConnectionId, out error);
		}
	}

	/// <summary>True for a live connection (local ones too); false for null slots and closed links.</summary>
	public static bool ConnectionValid(NetworkConnection connection)
	{
		return connection != null && connection.connectionId >= 0 && connection.isConnected;
	}

	public static int OutboundServerMessagesWithId(int messageId)
	{
		int count;
		return outboundMessagesById.TryGetValue(messageId, out count) ? count : 0;
	}

	public static void ResetTrafficStats()
	{
		outboundMessagesById.Clear();
	}

	public static void TrackOutboundServerTraffic(int messageId, int byteCount)
	{
		outboundMessagesById[messageId] = OutboundServerMessagesWithId(messageId) + 1;
	}

	/// <summary>Connects a remote client to a server.</summary>
	public void Connect(string address, int port)
	{
		Disconnect();
		client = new NetworkClient();
		RegisterMessageHandlers();
		client.Connect(address, port);
	}

	/// <summary>Connects the host's local client to the server of this process.</summary>
	public void StartLocalClient()
	{
		Disconnect();
		client = ClientScene.ConnectLocalServer();
		RegisterMessageHandlers();
	}

	public void Disconnect()
	{
		if (client != null)
		{
			client.Disconnect();
			client = null;
		}
	}

	void RegisterMessageHandlers()
	{
		foreach (NetworkMessageHandler handler in FindObjectsOfType<NetworkMessageHandler>())
		{
			handler.RegisterClientHandlers(client);
		}
	}
}
