using UnityEngine;

using UnityEngine.Networking;	// Required when Using UNET

/// <summary>
/// Triggers the unspawning of a specified object on the server that will result in the object being unspawned on all clients.
/// </summary>
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Example Games")]
[NodeToolTip("Triggers the unspawning of a specified object on the server that will result in the object being unspawned on all clients.")]
[FriendlyName("Unspawn Object", "Triggers the unspawning of a specified object on the server that will result in the object being unspawned on all clients.")]

public class uScriptAct_ServerUnspawn : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[FriendlyName ("Target", "The Game Object to be unspawned across all clients. It must contain a Network Identity component.")] GameObject spawnObject
	)
	{
		// A null target is ignored. UnSpawn removes the object from clients but does not destroy
		// the server-side instance.
		if (spawnObject == null)
		{
			return;
		}

		NetworkServer.UnSpawn(spawnObject);
	}
}
