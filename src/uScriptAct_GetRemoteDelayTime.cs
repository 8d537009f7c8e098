using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Converts a peer's timestamp into a delay in milliseconds, using the player's connection on the
/// server or the client's own connection otherwise.
/// </summary>
[NodeCopyright("Copyright 2017 by Example Studio")]
[NodePath("Actions/Network")]

[FriendlyName("Get Remote Delay Time", "Get the time delay in milliseconds from the specified remote time for specified player's connection when called on the server. If called from a client then its connection to the server will be used.")]
[NodeToolTip("Get the time delay in milliseconds from the specified remote time for specified player's connection when called on the server. If called from a client then its connection to the server will be used.")]
public class uScriptAct_GetRemoteDelayTime : uScriptLogic
{
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Get the time delay in milliseconds from the specified remote time for the specified player's connection
	/// when called on the server, or for the client's connection to the server otherwise.
	/// </summary>
	/// <param name="playerObject">The Game Object that represent the player whose network connection
	/// will be used to calculate the time delay. The player Game Object must contain a Network Identity.
	/// This parameter is required when triggered on a server but optional on a client.</param>
	/// <param name="remoteTime">The time from the remote Player from which the delay will be calculated.</param>
	/// <param name="timeDelay">The time delay in milliseconds from the Remote Time.</param>
	public void In([FriendlyName("Player Object", "The Game Object that represent the player whose network connection will be used to calculate the time delay. The player Game Object must contain a Network Identity. This parameter is required when triggered on a server but optional on a client.")] GameObject playerObject,
		[FriendlyName("Remote Time", "The time from the remote Player from which the delay will be calculated.")] int remoteTime,
		[FriendlyName("Delay", "The time delay in milliseconds from the Remote Time.")] out int timeDelay)
	{
		// MaximumPing is the result whenever no delay can be calculated.
		timeDelay = NetworkClientManager.MaximumPing;
		byte error = 0;	// zero means success
		bool calcFailed = false;
		
		if (playerObject == null)
		{
			// No player object means the client path is used, so clients may leave the player
			// unset.
			calcFailed = true;
		}
		else
		{
			NetworkIdentity network = playerObject.GetComponent<NetworkIdentity>();
			if (network == null)
            {
				// A player object without a NetworkIdentity ends the call here, without trying the
				// client path.
				return;
            }

			if (!network.isServer)
			{
				calcFailed = true;	// not valid unless triggered on the server
			}
			else if (network.isLocalPlayer)
			{
				// The host's own player has no remote connection, so its delay is taken as zero.
				timeDelay = 0;		// must be yourself on the server 
			}
			else
			{
				NetworkConnection this_connection = network.connectionToClient;
				// An invalid connection skips the calculation and leaves MaximumPing in place.
				if (NetworkClientManager.ConnectionValid(this_connection))
				{
					timeDelay = NetworkTransport.GetRemoteDelayTimeMS(this_connection.hostId,
						this_connection.connectionId, remoteTime, out error);
				}
			}
		}

		if (calcFailed)
		{
			NetworkClientManager manager = SingletonMonoBehavior<NetworkClientManager>.Instance;
			if (manager == null)
			{
				return;
			}

			int hostId = manager.HostId;
			int connectionId = manager.ConnectionId;
			// -1 from the manager means the client has no live connection, so no delay is
			// calculated.
			if (hostId == -1 || connectionId == -1)
            {
				return;
            }

			timeDelay = NetworkTransport.GetRemoteDelayTimeMS(hostId, connectionId, remoteTime, out error);
		}
	}

#endregion
}
