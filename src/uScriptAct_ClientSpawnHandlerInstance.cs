using System;
using UnityEngine;

/// <summary>
/// uScript node that hands an instance object to a NetworkClientSceneSpawnHandler; it never creates
/// or destroys objects itself.
/// </summary>
[NodeToolTip("Sets the spawn instance Game Object for spawn events from a Network Client Scene Spawn Handler component attached to the Target Game Object.")]
[NodePath("Actions/Network")]

[FriendlyName("Set Spawn Handler Instance", "Sets the spawn instance Game Object for spawn events from a Network Client Scene Spawn Handler component attached to the Target Game Object.")]
[NodeCopyright("Copyright 2016 by Example Studio")]

public class uScriptAct_ClientSpawnHandlerInstance : uScriptLogic
{
#region Ports

	/// <summary>
	/// Out always fires, whether or not the instance was assigned.
	/// </summary>
	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Sets the spawn instance Game Object for spawn events from a Network Client Scene Spawn Handler
    /// component attached to the Target Game Object.
	/// </summary>
	/// <param name="spawnerObject">The Target Game Object that must contain a Network Client Scene Spawn Handler component.</param>
    /// <param name="instance">The spawn event instance Game Object to be assigned to the Target Game Object's Network Client Scene Spawn Handler component.</param>
	public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Client Scene Spawn Handler component.")] GameObject spawnerObject,
        [FriendlyName("Instance", "The spawn event instance Game Object to be assigned to the Target Game Object's Network Client Scene Spawn Handler component.")] GameObject instance)
    {
        // A missing target ends the call silently, leaving any previously set instance untouched.
        if (spawnerObject == null)
        {
            return;
        }

        NetworkClientSceneSpawnHandler spawnHandlerComponent = spawnerObject.GetComponent<NetworkClientSceneSpawnHandler>();
        // Without the handler component nothing is assigned; the node still fires Out.
        if (spawnHandlerComponent == null)
        {
            return;
        }

        // The instance is passed through unchecked, so a null instance reaches the handler as is.
        spawnHandlerComponent.SetSpawnObjectInstance(instance);
	}

#endregion
}
