using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// LAN discovery: listens for broadcasts on a port and sends its own payload there through the transport's
/// broadcast discovery, raising BroadcastReceived (sender address, payload) for each broadcast heard.
/// </summary>
public class NetworkLocalDiscoveryManager : MonoBehaviour
{
	const int BroadcastKey = 2016;
	const int BroadcastVersion = 1;
	const int BroadcastSubversion = 0;
	const int BroadcastIntervalMs = 1000;

	readonly byte[] receiveBuffer = new byte[1024];
	int hostId = -1;

	public event Action<NetworkLocalDiscoveryManager, string, byte[]> BroadcastReceived;

	public bool IsRunning { get { return hostId != -1; } }

	/// <summary>False for a port outside 1-65535 or one a server holds; discovery listeners may share a port.</summary>
	public bool StartDiscoveryListening(int port)
	{
		if (port < 1 || port > 65535)
		{
			return false;
		}
		if (IsRunning)
		{
			StopDiscovery();
		}
		if (!NetworkTransport.IsStarted)
		{
			NetworkTransport.Init();
		}
		ConnectionConfig config = new ConnectionConfig();
		config.AddChannel(QosType.Unreliable);
		hostId = NetworkTransport.AddHost(new HostTopology(config, 1), port);
		byte error;
		return IsRunning && NetworkTransport.SetBroadcastCredentials(hostId, BroadcastKey, BroadcastVersion, BroadcastSubversion, out error);
	}

	/// <summary>Broadcasts the payload (null sends none) to the port, listening there first if not running.</summary>
	public bool StartDiscoveryBroadcasting(int port, byte[] payload)
	{
		if (!IsRunning && !StartDiscoveryListening(port))
		{
			return false;
		}
		payload = payload ?? new byte[0];
		byte error;
		return NetworkTransport.StartBroadcastDiscovery(hostId, port, BroadcastKey, BroadcastVersion, BroadcastSubversion, payload, payload.Length, BroadcastIntervalMs, out error);
	}

	/// <summary>Stops listening and broadcasting and frees the port.</summary>
	public void StopDiscovery()
	{
		NetworkTransport.RemoveHost(hostId);
		hostId = -1;
	}

	void Update()
	{
		if (!IsRunning)
		{
			return;
		}
		int connectionId, channelId, receivedSize;
		byte error;
		while (NetworkTransport.ReceiveFromHost(hostId, out connectionId, out channelId, receiveBuffer, receiveBuffer.Length, out receivedSize, out error) == NetworkEventType.BroadcastEvent)
		{
			string address;
			int port;
			NetworkTransport.GetBroadcastConnectionInfo(hostId, out address, out port, out error);
			NetworkTransport.GetBroadcastConnectionMessage(hostId, receiveBuffer, receiveBuffer.Length, out receivedSize, out error);
			byte[] payload = new byte[receivedSize];
			Array.Copy(receiveBuffer, payload, receivedSize);
			if (BroadcastReceived != null)
			{
				BroadcastReceived(this, address, payload);
			}
		}
	}

	void OnDestroy()
	{
		if (IsRunning)
		{
			StopDiscovery();
		}
	}
}
