/*
 * Calls the Voxel Base Manager on the target object to initialize the node state of its active
 * Voxel Base instances.
 */
using System;

using UnityEngine;



[FriendlyNameAttribute("Init Voxel Node State", "Initializes the node state of all active Voxel Base instances managed by the Voxel Base Manager component on the Target Game Object.")]
[NodePath("Actions/Voxel")]
[NodeToolTip("Initializes the node state of all active Voxel Base instances managed by the Voxel Base Manager component on the Target Game Object.")]
[NodeCopyright("Copyright 2017 by Example Studio")]
public class uScriptAct_InitAllBaseVoxelsNodeStateInManager : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject)
	{
		// A null target, or one without the manager, does nothing. The component is looked up
		// again on every call.
		if (managerObject == null)
		{
			return;
		}

		VoxelBaseManager manager = managerObject.GetComponent<VoxelBaseManager>();
		if (manager != null)
		{
			manager.InitAllActiveVoxelsNodeState();
		}
	}
}
