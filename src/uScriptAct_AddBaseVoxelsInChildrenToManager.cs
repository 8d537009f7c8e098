/*
 * Passes a root object to the Voxel Base Manager on a target object so the manager can collect
 * Voxel Base instances from that root's children. The Out socket fires on every call, whether or
 * not anything was collected.
 */
using System;

using UnityEngine;



[FriendlyNameAttribute("Find Voxels in Children", "Attempts to add any Voxel Base instances associated with Voxel Base Components found in children of the specified Root Game Object to the Voxel Base Manager component on the Target Game Object.")]
[NodeToolTip("Attempts to add any Voxel Base instances associated with Voxel Base Components found in children of the specified Root Game Object to the Voxel Base Manager component on the Target Game Object.")]
[NodePath("Actions/Voxel")]
[NodeCopyright("Copyright 2017 by Example Studio")]
public class uScriptAct_AddBaseVoxelsInChildrenToManager : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	
	public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject,
	
					[FriendlyName("Root", "The Root Game Object that is parent to Game Object(s) containing Voxel Base components.")] GameObject rootObject,
	
					[DefaultValue(true)]
					[SocketState(false, false)]
					[FriendlyName("Manage", "Indicates that any Voxel Base components found under the Root Game Object should be fully managed by the Voxel Base Manager.")] System.Boolean manageUpdate)
	{
		// A missing target, or a target without the manager component, ends the call silently. The
		// root and the Manage flag are passed on unchecked, so a null root is left to the manager.
		if (managerObject == null)
		{
			return;
		}

		VoxelBaseManager manager = managerObject.GetComponent<VoxelBaseManager>();
		if (manager != null)
		{
			manager.GetVoxelsFromChildren(rootObject, manageUpdate);
		}
	}
}
