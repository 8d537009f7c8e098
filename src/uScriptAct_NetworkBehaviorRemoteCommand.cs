using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Sends a server-to-client RPC through NetworkBehaviourEvents, with or without a byte payload.
/// </summary>
[NodePath("Actions/Network")]
[FriendlyName("Remote Command (Server)", "Triggers a server network command method on the specified Target Game Object that must contain a Network Behavior Events component. Server network commands are run on all clients")]
[NodeToolTip("Triggers a server network command method on the specified Target Game Object that must contain a Network Behavior Events component. Server network commands are run on all clients.")]
[NodeCopyright("Copyright 2016 by Example Studio")]

public class uScriptAct_NetworkBehaviorRemoteCommand : uScriptLogic
{
	/// <summary>
	/// Caches the last target and component so repeated calls on the same object skip GetComponent.
	/// </summary>
	private GameObject cachedObj;
	private NetworkBehaviourEvents cachedComp;

#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Triggers a server network command method on the specified Target Game Object that must contain a
    /// Network Behavior Events component. Server network commands are run on all clients.
	/// </summary>
	/// <param name="targetObject">The Target Game Object containing a Network Behavior Events component
	/// on which a server network command will be triggered.</param>
	/// <param name="commandName">The name to be associated with the server network command when triggered.</param>
	/// <param name="bytes">The optional byte array that, if not null or empty, will be provided as a parameter
	/// to the server network command when triggered.</param>
	public void In([FriendlyName("Target", "The Target Game Object containing a Network Behavior Events component on which a server network command will be triggered.")] GameObject targetObject,
        [FriendlyName("Command", "The name to be associated with the server network command when triggered.")] string commandName,
		[FriendlyName("Bytes", "The optional byte array that, if not null or empty, will be provided as a parameter to the server network command when triggered.")] object bytes)
    {
		if (targetObject == null)
		{
			return;
		}

        NetworkBehaviourEvents behaviourEvents = targetObject == this.cachedObj ? this.cachedComp : targetObject.GetComponent<NetworkBehaviourEvents>();
		if (behaviourEvents == null)
		{
			return;
		}

        this.cachedObj = targetObject;
        this.cachedComp = behaviourEvents;
        // RPCs are only issued from the server; on a pure client this does nothing.
        if (behaviourEvents.isServer)
        {
            byte[] payload = bytes != null ? bytes as byte[] : null;
            // A null, non-byte-array or empty payload falls back to the data-free RPC.
            if (payload == null || payload.Length == 0)
            {
                behaviourEvents.CallRpcRemoteCommand(commandName);
            }
            else
            {
                behaviourEvents.CallRpcRemoteCommandWithData(commandName, payload);
            }
        }
	}

#endregion
}
