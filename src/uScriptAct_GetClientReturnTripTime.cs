using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Reads the local client's ping through the NetworkClientManager singleton.
/// </summary>
[NodeCopyright("Copyright 2016 by Example Studio")]
[NodeToolTip("Get the current return trip time (ping) from the local Network Client to the host.")]
[NodePath("Actions/Network")]

[FriendlyName("Get Return Trip Time (Client)", "Get the current return trip time (ping) from the local Network Client to the host.")]
public class uScriptAct_GetClientReturnTripTime : uScriptLogic
{
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Get the current return trip time (ping) from the local Network Client to the host.
	/// </summary>
	/// <param name="returnTripTime">The current return trip time (ping) from the local Network Client to the host.</param>
	public void In([FriendlyName("Time", "The current return trip time (ping) from the local Network Client to the host.")] out int returnTripTime)
	{
        // MaximumPing is the fallback, so a missing manager reads as the worst ping rather than
        // zero.
        returnTripTime = NetworkClientManager.MaximumPing;
        if (SingletonMonoBehavior<NetworkClientManager>.Instance == null)
        {
            return;
        }

        // Reported as the manager holds it; no conversion or smoothing happens here.
        returnTripTime = SingletonMonoBehavior<NetworkClientManager>.Instance.ReturnTripTime;
	}

#endregion
}
