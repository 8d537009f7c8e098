using System;
using UnityEngine;

/// <summary>
/// Stops discovery on a NetworkLocalDiscoveryManager; always fires Out.
/// </summary>
[NodeToolTip("Stops all local discovery that may be active with a Network Local Discovery Manager component attached to the Target Game Object.")]
[FriendlyName("Stop Local Discovery", "Stops all local discovery that may be active with a Network Local Discovery Manager component attached to the Target Game Object.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
[NodePath("Actions/Network")]

public class uScriptAct_LocalDiscoveryStop : uScriptLogic
{
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Stops all local discovery that may be active with a Network Local Discovery Manager component
	/// attached to the Target Game Object.
	/// </summary>
	/// <param name="discoveryObject">The Target Game Object that must contain a Network Local Discovery
	/// Manager component.</param>
	public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Local Discovery Manager component.")] GameObject discoveryObject)
    {
		if (discoveryObject == null)
		{
			return;
		}

		NetworkLocalDiscoveryManager manager = discoveryObject.GetComponent<NetworkLocalDiscoveryManager>();
		if (manager == null)
		{
			return;
		}

		// Stopping is done only when discovery is running, so calling this when idle does nothing.
		if (manager.IsRunning)
		{
			manager.StopDiscovery();
		}
	}

#endregion
}
