/*
 * Sends one custom message from the server to each connection that owns at least one of the listed
 * player objects. After the null, id and empty-list checks, the message is built as in the other
 * send nodes. For each valid connection, the listed players are checked against its controllers.
 * The first match sends once and ends the search for that connection, so a connection owning
 * several listed players receives the message only once. Traffic is tracked only for successful
 * sends.
 */
using UnityEngine;

using UnityEngine.Networking;	// Required when Using UNET

/// <summary>
/// Sends a custom Network Message object containing a byte array payload from the server to multiple clients associated with a list of player objects.
/// </summary>
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2018 by Example Games")]
[NodeToolTip("Sends a custom Network Message object containing a byte array payload from the server to multiple clients associated with a list of player objects.")]
[FriendlyName("Send Custom Message List (Server)", "Sends a custom Network Message object containing a byte array payload from the server to multiple clients associated with a list of player objects.")]

public class uScriptAct_ServerSendCustomMessageList : uScriptLogic
{
	private byte[] emptyStream = new byte[0];

	public bool Out { get { return true; } }

	public void In(
		[FriendlyName ("Message Id", "The custom message identifier. It must be greater than all built in message identifiers (MsgType.Highest). Must be within the bounds of a short integer.")] int messageId,
		[FriendlyName ("Players", "The list of Game Objects associated with the players that are the intended network client recipient of the custom message.")] GameObject[] playerObjects,
		[FriendlyName ("Target", "The Target Game Object for which the message is intended. Can be null if the message is not intended for any one object but if specified it must contain a Network Identity component.")] GameObject targetObj,
		[FriendlyName ("Channel Id", "The Quality of Service channel id. Represents an index in the Connection Configurator channel list.")] int channelId,
		[FriendlyName ("Bytes", "The custom message's payload as a byte array.")] object bytes
	)
	{
		if (playerObjects == null)
		{
			return;
		}
		// Ids must exceed the built-in range and fit in a short; for example, 40000 is rejected.
		if (messageId <= MsgType.Highest || messageId > short.MaxValue)
		{
			return;
		}

		int playerCount = playerObjects.Length;
		// An empty list returns before any message is built.
		if (playerCount == 0)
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

		// Every connection is scanned, so players spread across several connections each get the
		// message, and a failed send does not stop the scan.
		foreach (NetworkConnection conn in NetworkServer.connections)
		{
			if (NetworkClientManager.ConnectionValid(conn))
			{
				var playerControllerList = conn.playerControllers;
				if (playerControllerList != null)
				{
					for (int j = 0; j < playerCount; j++)
					{
						// Null entries in the player list are skipped.
						if (playerObjects[j] != null)
						{
							for (int i = 0; i < playerControllerList.Count; i++)
							{
								if (playerControllerList[i] != null)
								{
									if (playerControllerList[i].gameObject == playerObjects[j])
									{
										if (conn.SendByChannel((short)messageId, message, channelId))
										{
											NetworkClientManager.TrackOutboundServerTraffic(messageId, message.rawData != null ? message.rawData.Length : 0);
										}
										// Setting j to playerCount ends the outer loop as well as
										// the inner one, so the scan moves on to the next
										// connection. For example, with players A and B on one
										// connection, only A's match sends.
										j = playerCount;
										break;
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
