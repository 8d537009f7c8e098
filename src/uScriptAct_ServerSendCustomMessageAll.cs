/*
 * Broadcasts one custom message from the server to every valid connection, with two filters. Local
 * connections are skipped unless includeLocal is true, and any connection whose player controllers
 * include excludeClient is skipped. The message is built once, with the same id check,
 * empty-payload fallback, optional target network id and timestamp as the single-recipient node,
 * and is reused for each send. Each successful send records the payload length.
 */
using UnityEngine;

using UnityEngine.Networking;	// Required when Using UNET

/// <summary>
/// Sends a custom Network Message object containing a byte array payload to all clients currently connected to the server.
/// </summary>
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Example Games")]
[NodeToolTip("Sends a custom Network Message object containing a byte array payload to all clients currently connected to the server.")]
[FriendlyName("Send Custom Message All (Server)", "Sends a custom Network Message object containing a byte array payload to all clients currently connected to the server.")]

public class uScriptAct_ServerSendCustomMessageAll : uScriptLogic
{
	private byte[] emptyStream = new byte[0];

	public bool Out { get { return true; } }

	public void In(
		[FriendlyName ("Message Id", "The custom message identifier. It must be greater than all built in message identifiers (MsgType.Highest). Must be within the bounds of a short integer.")] int messageId,
		[FriendlyName ("Target", "The Target Game Object for which the message is intended. Can be null if the message is not intended for any one object but if specified it must contain a Network Identity component.")] GameObject targetObj,
		[FriendlyName ("Channel Id", "The Quality of Service channel id. Represents an index in the Connection Configurator channel list.")] int channelId,
		[FriendlyName ("Bytes", "The custom message's payload as a byte array.")] object bytes,
		[SocketState (false, false), FriendlyName ("Exclude", "The Player object associated with a client that is to be excluded from receiving the message.")] GameObject excludeClient,
		[SocketState (false, false), DefaultValue (true), FriendlyName ("Local", "Should clients connected via local connections receive the message.")] bool includeLocal
	)
	{
		// Ids must exceed the built-in range and fit in a short for the cast in SendByChannel; for
		// example, 40000 is rejected.
		if (messageId <= MsgType.Highest || messageId > short.MaxValue)
		{
			return;
		}

		// A null or non-byte[] object becomes the shared empty payload.
		var byteStream = bytes != null ? bytes as byte[] : null;
		if (byteStream == null)
		{
			byteStream = this.emptyStream;
		}

		var message = new NetworkCustomMessage();
		// A target without a NetworkIdentity leaves instanceId at its default.
		if (targetObj != null)
		{
			var targetNetId = targetObj.GetComponent<NetworkIdentity>();
			if (targetNetId != null)
			{
				message.instanceId = targetObj.GetComponent<NetworkIdentity>().netId;
			}
		}
		message.rawData = byteStream;
		message.networkTimestamp = NetworkTransport.GetNetworkTimestamp();

		bool processClient;
		foreach (NetworkConnection conn in NetworkServer.connections)
		{
			if (!NetworkClientManager.ConnectionValid(conn))
				continue;

			// Membership in localConnections marks a connection as local; with includeLocal false,
			// those connections are dropped.
			if (!includeLocal && NetworkServer.localConnections.Contains(conn))
				continue;

			// Reset for each connection so that an exclusion does not carry over to the next one.
			processClient = true;

			// A null excludeClient skips the scan, so every valid connection that passes the local
			// filter gets the message.
			if (excludeClient != null)
			{
				var playerControllerList = conn.playerControllers;
				if (playerControllerList != null)
				{
					for (int i = 0; i < playerControllerList.Count; i++)
					{
						if (playerControllerList[i] != null)
						{
							if (playerControllerList[i].gameObject == excludeClient)
							{
								// One matching controller is enough to exclude the whole
								// connection.
								processClient = false;
								break;
							}
						}
					}
				}
			}

			if (processClient)
			{
				// A failed send moves on to the next connection without tracking, so one bad
				// connection does not stop the broadcast.
				if (!conn.SendByChannel((short)messageId, message, channelId))
				{
					continue;
				}
				// The length counted is that of the payload array, which is empty rather than null
				// when no bytes were given.
				NetworkClientManager.TrackOutboundServerTraffic(messageId, message.rawData != null ? message.rawData.Length : 0);
			}
		}
	}
}
