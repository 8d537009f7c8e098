using System;
using UnityEngine;

/// <summary>
/// Starts listening and, unless listen-only, broadcasting through a NetworkLocalDiscoveryManager.
/// </summary>
[FriendlyName("Start Local Discovery", "Start local discovery using a Network Local Discovery Manager component attached to the Target Game Object. Can fail if the specified port is not available.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
[NodeToolTip("Start local discovery using a Network Local Discovery Manager component attached to the Target Game Object. Can fail if the specified port is not available.")]
[NodePath("Actions/Network")]

public class uScriptAct_LocalDiscoveryStart : uScriptLogic
{
#region Properties

	/// <summary>
	/// Holds the outcome of the last In call; it selects which output port fires.
	/// </summary>
	private bool discoveryActive = false;

#endregion // Properties

#region Ports

	public bool Success { get { return this.discoveryActive; } }
	public bool Failed { get { return !this.discoveryActive; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Start local discovery using a Network Local Discovery Manager component attached to the Target Game Object.
	/// </summary>
	/// <param name="discoveryObject">The Target Game Object that must contain a Network Local Discovery Manager component.</param>
	/// <param name="port">The port on which the Target Game Object's Network Local Discovery Manager component should broadcast.</param>
    /// <param name="bytes">An optional data payload as a byte array to be sent out with the Network Local Discovery Manager's broadcast.</param>
    /// <param name="listenOnly">Indicates that the Network Local Discovery Manager should only listen for broadcast and not send out its own.</param>
	public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Local Discovery Manager component.")] GameObject discoveryObject,
		[FriendlyName("Port", "The port on which the Target Game Object's Network Local Discovery Manager component should broadcast.")] int port,
        [FriendlyName("Bytes", "An optional data payload as a byte array to be sent out with the Network Local Discovery Manager's broadcast.")] object bytes,
        [FriendlyName("Listen Only", "Indicates that the Network Local Discovery Manager should only listen for broadcast and not send out its own.")] bool listenOnly)
    {
		// Reset on each call so a previous success never carries over into a failed call.
		this.discoveryActive = false;
		if (discoveryObject == null)
		{
			return;
		}

		NetworkLocalDiscoveryManager manager = discoveryObject.GetComponent<NetworkLocalDiscoveryManager>();
		if (manager == null)
        {
            return;
        }

		// Listening is started first; broadcasting is attempted only if listening succeeded.
		this.discoveryActive = manager.StartDiscoveryListening(port);

        if (!listenOnly)
		{
			// A Bytes input that is not a byte array yields a null payload rather than an error.
			byte[] payload = bytes as byte[];
			// Success requires both steps to succeed when broadcasting is asked for.
			this.discoveryActive = this.discoveryActive && manager.StartDiscoveryBroadcasting(port, payload);
		}
	}

#endregion
}
