using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Reads the asset id of a NetworkIdentity as text plus a validity flag.
/// </summary>
[FriendlyName("Get Asset Id", "Retrieves the Asset Id from a Network Identity component attached to the Target Game Object.")]
[NodeToolTip("Retrieves the Asset Id from a Network Identity component attached to the Target Game Object.")]
[NodePath("Actions/Network")]

[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptAct_GetIdentityAssetId : uScriptLogic
{
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Retrieves Asset Id from a Network Identity component attached to a specified Game Object.
	/// </summary>
    /// <param name="identityObject">The Target Game Object that must contain a Network Identity component.</param>
    /// <param name="assetId">The Asset Id of the Target Game Object's Network Identity component.</param>
    /// <param name="assetIdValid">Indicates whether the Asset Id of the Target Game Object's Network Identity component is valid.</param>
	public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Identity component.")] GameObject identityObject,
        [FriendlyName("Asset Id", "The Asset Id of the Target Game Object's Network Identity component.")] out string assetId,
        [SocketState(false, false), FriendlyName("Id Valid", "Indicates whether the Asset Id of the Target Game Object's Network Identity component is valid.")] out bool assetIdValid)
    {
		// Empty string and false are the results for every early return, so callers can test the
		// flag alone.
		assetId = string.Empty;
		assetIdValid = false;

        if (identityObject == null)
        {
            return;
        }

		// Only the component on the target itself is looked up, not on parents or children.
		NetworkIdentity network = identityObject.GetComponent<NetworkIdentity>();
		if (network == null)
        {
            return;
        }

		// The text form is produced even for an invalid asset id; assetIdValid is what tells the
		// two apart.
		assetId = network.assetId.ToString();
		assetIdValid = network.assetId.IsValid();
	}

#endregion
}
