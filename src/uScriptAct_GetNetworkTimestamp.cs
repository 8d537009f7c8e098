using UnityEngine.Networking;

/// <summary>
/// Exposes the transport's local timestamp, meant to be sent to a peer for Get Remote Delay Time.
/// </summary>
[NodeCopyright("Copyright 2017 by Example Studio")]
[NodePath("Actions/Network")]

[FriendlyName("Get Network Timestamp", "Gets the network timestamp for this device. Can be used with Get Remote Delay Time to assess network delay.")]
[NodeToolTip("Gets the network timestamp for this device. Can be used with Get Remote Delay Time to assess network delay.")]
public class uScriptAct_GetNetworkTimestamp : uScriptLogic
{
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Gets the network timestamp for this device. Can be used with "Get Remote Delay Time" to assess network delay.
	/// </summary>
	/// <param name="timestamp">The network timestamp for this device.</param>
	public void In([FriendlyName("Time", "The network timestamp for this device.")] out int timestamp)
	{
		// Read directly from NetworkTransport; no manager or connection is needed.
		timestamp = NetworkTransport.GetNetworkTimestamp();
	}

#endregion
}
