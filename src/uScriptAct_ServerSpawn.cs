using UnityEngine;
using UnityEngine.Networking;	// Required when Using UNET

/// <summary>
/// Triggers the spawning of a specified object on the server that will result in the object being spawned on all clients.
/// </summary>
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Example Games")]
[NodeToolTip("Triggers the spawning of a specified object on the server that will result in the object being spawned on all clients.")]
[FriendlyName("Spawn Object", "Triggers the spawning of a specified object on the server that will result in the object being spawned on all clients.")]

public class uScriptAct_ServerSpawn : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[FriendlyName ("Target", "The Game Object to be spawned across all clients. It must contain a Network Identity component.")] GameObject spawnObject
	)
	{
		// A null target is ignored. The object must already carry a NetworkIdentity for
		// NetworkServer.Spawn to replicate it to clients.
		if (spawnObject == null)
		{
			return;
		}

		NetworkServer.Spawn(spawnObject);
	}
}
