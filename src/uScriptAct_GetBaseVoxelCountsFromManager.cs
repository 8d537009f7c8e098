/*
 * Reads the active and connected Voxel Base counts from the Voxel Base Manager on the target
 * object, caching the component lookup per target.
 */
using System;

using UnityEngine;



[FriendlyNameAttribute("Get Voxel Counts", "Gets the active and connected Voxel Base instance counts from the Voxel Base Manager component on the Target Game Object.")]
[NodeToolTip("Gets the active and connected Voxel Base instance counts from the Voxel Base Manager component on the Target Game Object.")]
[NodePath("Actions/Voxel")]
[NodeCopyright("Copyright 2017 by Example Studio")]
public class uScriptAct_GetBaseVoxelCountsFromManager : uScriptLogic
{
	GameObject cachedObj;
	VoxelBaseManager cachedComp;

	public bool Out
	{
		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject,
	
					[FriendlyName("Active", "The number of active Voxel Base instances managed by Target Game Object's Voxel Base Manager component.")] out System.Int32 activeCount,
	
					[FriendlyName("Connected", "The number of connected Voxel Base instances managed by Target Game Object's Voxel Base Manager component.")] out System.Int32 connectedCount)
	{
		// Both counts stay 0 when the target is null or has no manager, so a 0 does not by itself
		// mean an empty manager.
		activeCount = connectedCount = 0;
		if (managerObject == null)
		{
			return;
		}

		// Reusing the cached component skips GetComponent when the same target arrives again. The
		// cache changes only after a manager is found.
		VoxelBaseManager manager = managerObject == cachedObj ? cachedComp : managerObject.GetComponent<VoxelBaseManager>();
		if (manager == null)
		{
			return;
		}

		cachedObj = managerObject;
		cachedComp = manager;

		activeCount = manager.ActiveCount;
		connectedCount = manager.ConnectedCount;
	}
}
