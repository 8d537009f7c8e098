using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Sends a client command through NetworkBehaviourEvents, with or without a byte payload.
/// </summary>
[NodePath("Actions/Network")]
[FriendlyName("Command (Client)", "Triggers a client network command method on the specified Target Game Object that must contain a Network Behavior Events component. Client commands can only be triggered on player objects or object spawned with client authority.")]
[NodeToolTip("Triggers a client network command method on the specified Target Game Object that must contain a Network Behavior Events component. Client commands can only be triggered on player objects or object spawned with client authority.")]
[NodeCopyright("Copyright 2016 by Example Studio")]

public class uScriptAct_NetworkBehaviorCommand : uScriptLogic
{
	/// <summary>
	/// Caches the last target and its component to skip GetComponent on repeated calls with the
	/// same object.
	/// </summary>
	private GameObject cachedObj;
	private NetworkBehaviourEvents cachedComp;

#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Triggers a client network command method on the specified Target Game Object that must contain a
    /// Network Behavior Events component. Client commands can only be triggered on player objects or object
    /// spawned with client authority.
	/// </summary>
	/// <param name="targetObject">The Target Game Object containing a Network Behavior Events component
	/// on which a client network command will be triggered.</param>
	/// <param name="commandName">The name to be associated with the client network command when triggered.</param>
	/// <param name="bytes">The optional byte array that, if not null or empty, will be provided as a parameter
	/// to the client network command when triggered.</param>
	public void In([FriendlyName("Target", "The Target Game Object containing a Network Behavior Events component on which a client network command will be triggered.")] GameObject targetObject,
        [FriendlyName("Command", "The name to be associated with the client network command when triggered.")] string commandName,
		[FriendlyName("Bytes", "The optional byte array that, if not null or empty, will be provided as a parameter to the client network command when triggered.")] object bytes)
    {
		if (targetObject == null)
		{
			return;
		}

        // The cached component is reused only when the same target object is passed again.
        NetworkBehaviourEvents behaviourEvents = targetObject == this.cachedObj ? this.cachedComp : targetObject.GetComponent<NetworkBehaviourEvents>();
		if (behaviourEvents == null)
		{
			return;
		}

        this.cachedObj = targetObject;
        this.cachedComp = behaviourEvents;
        // Commands are sent only from a client; elsewhere the call does nothing but still fires
        // Out.
        if (behaviourEvents.isClient)
        {
            byte[] payload = bytes != null ? bytes as byte[] : null;
            // A null, non-byte-array or zero-length payload all select the data-free command.
            if (payload == null || payload.Length == 0)
            {
                behaviourEvents.CallCmdCommand(commandName);
            }
            else
            {
                behaviourEvents.CallCmdCommandWithData(commandName, payload);
            }
        }
	}

#endregion
}
