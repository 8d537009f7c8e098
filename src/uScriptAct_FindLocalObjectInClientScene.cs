using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Looks up an object by its network instance id in the local client scene only.
/// </summary>
[NodeToolTip("Finds a specific Game Object with a Network Identity component in the local client scene using a network instance identifier.")]
[FriendlyName("Find Local Instance", "Finds a specific Game Object with a Network Identity component in the local client scene using a network instance identifier.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
[NodePath("Actions/Network")]

public class uScriptAct_FindLocalObjectInClientScene : uScriptLogic
{
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Finds a specific Game Object with a Network Identity component in the local client scene using
	/// a network identity instance identifier.
	/// </summary>
    /// <param name="IdAsInteger">The Instance Identifier that may be associated with a Game Object in the local client's scene.</param>
	/// <param name="targetObj">The target Game Object that contains a Network Identity associated with the
	/// Instance Identifier. May be null if no target associated with the Instance Identifier was found in the
	/// local client's scene.</param>
	public void In([FriendlyName("Instance Id", "The Instance Identifier that may be associated with a Game Object in the local client's scene.")] int IdAsInteger,
		[FriendlyName("Target", "The target Game Object that contains a Network Identity associated with the Instance Identifier. May be null if no target associated with the Instance Identifier was found in the local client's scene.")] out GameObject targetObj)
    {
        // Set before any check so every early return yields null, which downstream nodes treat as
        // "not found".
        targetObj = null;
		// Negative ids are rejected here because the cast to uint below would turn, say, -1 into
		// 4294967295 and look up an unrelated id.
		if (IdAsInteger < 0)
		{
			return;
		}

		// ClientScene.objects is null before the client scene exists; skipping the lookup keeps
		// the result null.
		if (ClientScene.objects != null)
		{
            targetObj = ClientScene.FindLocalObject(new NetworkInstanceId((uint)IdAsInteger));
		}
	}

#endregion
}
