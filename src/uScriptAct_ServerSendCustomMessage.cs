/*
 * Sends one custom message from the server to the connection whose player controllers include the
 * given player object. The id is range-checked, and the payload falls back to an empty array when
 * it is not a byte array. The message carries the target's network id when the target has a
 * NetworkIdentity, plus a transport timestamp. Connections are scanned in order and only the first
 * match is sent to; traffic is tracked only when that send succeeds.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.Networking;	// Required when Using UNET

/// <summary>
/// Sends a custom Network Message object containing a byte array payload to specific client from the server.
/// </summary>
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Example Games")]
[NodeToolTip("Sends a custom Network Message object containing a byte array payload to specific client from the server.")]
[FriendlyName("Send Custom Message (Server)", "Sends a custom Network Message object containing a byte array payload to specific client from the server.")]

public class uScriptAct_ServerSendCustomMessage : uScriptLogic
{
	/// <summary>
	/// A shared zero-length payload is reused whenever no byte array is given, so those calls
	/// allocate no buffer.
	/// </summary>
	private byte[] emptyStream = new byte[0];

	public bool Out { get { return true; } }

	public void In(
		[FriendlyName ("Message Id", "The custom message identifier. It must be greater than all built in message identifiers (MsgType.Highest). Must be within the bounds of a short integer.")] int messageId,
		[FriendlyName ("Player", "The Game Object associated with the player that is the intended network client recipient of the custom message.")] GameObject playerObject,
		[FriendlyName ("Target", "The Target Game Object for which the message is intended. Can be null if the message is not intended for any one object but if specified it must contain a Network Identity component.")] GameObject targetObj,
		[FriendlyName ("Channel Id", "The Quality of Service channel id. Represents an index in the Connection Configurator channel list.")] int channelId,
		[FriendlyName ("Bytes", "The custom message's payload as a byte array.")] object bytes
	)
	{
		if (playerObject == null)
		{
			return;
		}
		// Ids must lie above the built-in range and fit in a short, because SendByChannel takes a
		// short. For example, 40000 is rejected because it would wrap when cast.
		if (messageId <= MsgType.Highest || messageId > short.MaxValue)
		{
			return;
		}

		// The as cast yields null for any object that is not a byte[], such as a string, so that
		// input is sent as an empty payload.
		var byteStream = bytes != null ? bytes as byte[] : null;
		if (byteStream == null)
		{
			byteStream = this.emptyStream;
		}

		var message = new NetworkCustomMessage();
		// A missing target, or one without a NetworkIdentity, leaves instanceId at its default.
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

		foreach (NetworkConnection conn in NetworkServer.connections)
		{
			// Connections that fail NetworkClientManager.ConnectionValid are skipped.
			if (NetworkClientManager.ConnectionValid(conn))
			{
				List<PlayerController> playerControllerList = conn.playerControllers;
				if (playerControllerList != null)
				{
					for (int i = 0; i < playerControllerList.Count; i++)
					{
						if (playerControllerList[i] != null)
						{
							if (playerControllerList[i].gameObject == playerObject)
							{
								// A failed send returns at once, without tracking and without
								// trying other connections.
								if (!conn.SendByChannel((short)messageId, message, channelId))
								{
									return;
								}
								// Records the payload length in bytes; rawData is never null here
								// because of the empty-array fallback.
								NetworkClientManager.TrackOutboundServerTraffic(messageId, message.rawData != null ? message.rawData.Length : 0);
								// Stops after the first matching controller, so at most one
								// connection receives the message.
								return;
							}
						}
					}
				}
			}
		}
	}
}
