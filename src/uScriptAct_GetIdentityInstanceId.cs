using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Reads a NetworkIdentity's netId in three forms: the struct, an int, and a validity flag.
/// </summary>
[NodeCopyright("Copyright 2016 by Example Studio")]
[NodePath("Actions/Network")]

[FriendlyName("Get Instance Id", "Retrieves the Network Instance Id from a Network Identity component attached to the Target Game Object.")]
[NodeToolTip("Retrieves the Network Instance Id from a Network Identity component attached to the Target Game Object.")]
public class uScriptAct_GetIdentityInstanceId : uScriptLogic
{
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

    /// <summary>
    /// Retrieves network instance Id from a Network Identity component attached to a specified Game Object.
    /// </summary>
    /// <param name="identityObject">The Target Game Object that must contain a Network Identity component.</param>
    /// <param name="instanceId">The Network Instance Id of the Target Game Object's Network Identity component.</param>
    /// <param name="IdAsInteger">The Network Instance Id of the Target Game Object's Network Identity
    /// component as an integer value.</param>
    /// <param name="assetIdValid">Indicates whether the Network Instance Id of the Target Game Object's
    /// Network Identity component is valid.</param>
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Identity component.")] GameObject identityObject,
        [FriendlyName("Instance Id", "The Network Instance Id of the Target Game Object's Network Identity component.")] out NetworkInstanceId instanceId,
		[SocketState(false, false), FriendlyName("Id As Integer", "The Network Instance Id of the Target Game Object's Network Identity component as an integer value.")] out int IdAsInteger,
		[SocketState(false, false), FriendlyName("Id Valid", "Indicates whether the Network Instance Id of the Target Game Object's Network Identity component is valid.")] out bool assetIdValid)
    {
        // Invalid, -1 and false are the results whenever the target or its NetworkIdentity is
        // missing.
        instanceId = NetworkInstanceId.Invalid;
		IdAsInteger = -1;
		assetIdValid = false;

        if (identityObject == null)
        {
            return;
        }

		NetworkIdentity network = identityObject.GetComponent<NetworkIdentity>();
		if (network == null)
        {
            return;
        }

        instanceId = network.netId;
		// The uint value is cast to int so graph nodes can use it; Find Local Instance casts it
		// back and rejects negatives.
		IdAsInteger = (int)instanceId.Value;
		// An empty netId, as on an object not yet spawned, is reported as not valid.
		assetIdValid = !instanceId.IsEmpty();
	}

#endregion
}
