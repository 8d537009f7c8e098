using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Reads a player's ping as seen from the server.
/// </summary>
[NodeCopyright("Copyright 2016 by Example Studio")]
[NodePath("Actions/Network")]

[FriendlyName("Get Return Trip Time (Server)", "Get the current return trip time (ping) from the Network Server to the specified player.")]
[NodeToolTip("Get the current return trip time (ping) from the Network Server to the specified player.")]
public class uScriptAct_GetServerReturnTripTime : uScriptLogic
{
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Get the current return trip time (ping) from the Network Server to the specified player.
	/// </summary>
	/// <param name="playerObject">The Game Object that represent the player to which the return
	/// trip time relates. The player Game Object must contain a Network Identity.</param>
	/// <param name="returnTripTime">The current return trip time (ping) from the Network Server
	/// to the specified player.</param>
	public void In([FriendlyName("Player Object", "The Game Object that represent the player to which the return trip time relates. The player Game Object must contain a Network Identity.")] GameObject playerObject,
		[FriendlyName("Time", "The current return trip time (ping) from the Network Server to the specified player.")] out int returnTripTime)
	{
        // MaximumPing stays as the result for any missing object, component or connection.
        returnTripTime = NetworkClientManager.MaximumPing;
        if (playerObject == null)
        {
            return;
        }

		NetworkIdentity network = playerObject.GetComponent<NetworkIdentity>();
		if (network == null)
        {
            return;
        }

		// connectionToClient is only set on the server, so on a client this path ends at the
		// validity check.
		NetworkConnection connection = network.connectionToClient;
		if (!NetworkClientManager.ConnectionValid(connection))
        {
            return;
        }

		byte error = 0;
		returnTripTime = NetworkTransport.GetCurrentRTT(connection.hostId, connection.connectionId, out error);
	}

#endregion
}
