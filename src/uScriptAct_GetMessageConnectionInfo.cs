using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Extracts connection details and player objects from the connection that carried a
/// NetworkMessage.
/// </summary>
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Example Studio")]
[NodeToolTip("Get various properties of a Network Connection that used to deliver a specified Message Object. Properties include IP address, connection id, host id and player objects associated with the connection.")]

[FriendlyName("Get Message Connection Info", "Get various properties of a Network Connection that used to deliver a specified Message Object. Properties include IP address, connection id, host id and player objects associated with the connection.")]
public class uScriptAct_GetMessageConnectionInfo : uScriptLogic
{
#region Properties

	/// <summary>
	/// Reused across calls to avoid allocating a list each time; each call returns a fresh array
	/// copy, so callers never share it.
	/// </summary>
	private List<GameObject> players = new List<GameObject>();

#endregion // Properties

#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Retrieves the Message Object id, IP address and player objects attached to a message from
	/// a Network Client Mesage Object.
	/// </summary>
	/// <param name="netMessage">The Network Message object that was included with a message, such as a
	/// disconnect, that was handled prior to triggering this action.</param>
	/// <param name="connectionId">The unique identifier for the connection on which the Message Object
	/// was received.</param>
	/// <param name="hostId">The unique identifier for the host associated with the connection on which
	/// the Message Object was received.</param>
	/// <param name="ipAddress">The IP address associated with the connection on which the Message Object
	/// was received.</param>
	/// <param name="localConnection">True if the Connection Id matches that of the local client.</param>
	/// <param name="playerObjects">The player Game Objects associated with the connection to a client
	/// on which the Message Object object was received.</param>
	public void In([FriendlyName("Message Object", "The Network Message object that was included with a message, such as a disconnect, that was handled prior to triggering this action.")] NetworkMessage netMessage,
		[FriendlyName("Connection Id", "The unique identifier for the connection on which the Message Object was received.")] out int connectionId,
		[FriendlyName("Host Id", "The unique identifier for the host associated with the connection on which the Message Object was received.")] out int hostId,
		[FriendlyName("IP Address", "The IP address associated with the connection on which the Message Object was received.")] out string ipAddress,
		[FriendlyName("Local Client", "True if the Connection Id matches that of the local client.")] out bool localConnection,
		[FriendlyName("Player Objects", "The player Game Objects associated with the connection to a client on which the Message Object object was received.")] out GameObject [] playerObjects)
	{
		// Cleared first so players from the previous message never leak into this result.
		players.Clear();
		// -1 marks "no connection" for both ids; empty address and false follow the same rule.
		connectionId = hostId = -1;
		ipAddress = string.Empty;
		localConnection = false;
		if (netMessage == null)
		{
			// An empty array rather than null is returned so graph consumers can always iterate
			// the result.
			playerObjects = players.ToArray();
			return;
		}

		NetworkConnection connection = netMessage.conn;
		if (connection == null)
		{
			playerObjects = players.ToArray();
			return;
		}

		connectionId = connection.connectionId;
		hostId = connection.hostId;
		ipAddress = connection.address;
		// The message counts as local only when its connection id equals the local manager's; with
		// no manager the comparison is against -1.
		localConnection = (connectionId == (SingletonMonoBehavior<NetworkClientManager>.Instance != null ? SingletonMonoBehavior<NetworkClientManager>.Instance.ConnectionId : -1));

		List<PlayerController> playerList = connection.playerControllers;
		if (playerList != null)
		{
			for (int p = 0; p < playerList.Count; ++p)
			{
				// Player controllers whose object has been destroyed are skipped, so the array may
				// be shorter than the controller list.
				if (playerList[p].gameObject != null)
				{
					players.Add(playerList[p].gameObject);
				}
			}
		}

		playerObjects = players.ToArray();
	}

#endregion
}
