/*
 * Shuts down the network server if it is running, then optionally resets the server or shuts down
 * the transport layer. When both flags are true, only Reset runs. Out is always true.
 */
using UnityEngine;
using UnityEngine.Networking;	// Required when Using UNET

/// <summary>
/// Shuts down the Network Server which includes disconnecting all clients.
/// </summary>
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Example Games")]
[NodeToolTip("Shuts down the Network Server which includes disconnecting all clients.")]
[FriendlyName("Server Shutdown", "Shuts down the Network Server which includes disconnecting all clients.")]

public class uScriptAct_ServerShutdown : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[FriendlyName ("Reset", "Indicates whether the entire Network Transport layer should be re-initialized as part of the Network Server shutdown.")] bool reset,
		[SocketState (false, false), FriendlyName ("Full", "Indicates whether the entire Network Transport layer should be shutdown as part of the Network Server shutdown.")] bool transport
	)
	{
		// A serverHostId of -1 is taken to mean no running server, so Shutdown is called only when
		// a host id exists.
		if (NetworkServer.serverHostId != -1)
		{
			NetworkServer.Shutdown();
		}

		// Reset takes precedence: the transport flag is read only when reset is false.
		if (reset)
		{
			NetworkServer.Reset();
		}
		else if (transport)
		{
			NetworkTransport.Shutdown();
		}
	}
}
