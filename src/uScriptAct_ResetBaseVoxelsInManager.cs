/*
 * Resets every voxel under the VoxelBaseManager on a target GameObject by calling
 * ResetVoxels(false). The component is cached against the GameObject, so repeated calls with the
 * same target reuse it. A new target replaces the cache only when it has a manager, and a null
 * target or a missing component ends the call.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2017 by Sample Studio")]
[FriendlyName("Reset Voxels", "Resets all Voxel Base instances managed by Voxel Base Manager component on the Target Game Object.")]
[NodeToolTip("Resets all Voxel Base instances managed by Voxel Base Manager component on the Target Game Object.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_ResetBaseVoxelsInManager : uScriptLogic
{
    #region Class data

    private GameObject cachedObj = null;
    private VoxelBaseManager cachedComp = null;

    #endregion

    #region Outputs

    public bool Out
	{
		get
		{
			return true;
		}
	}

    #endregion

    #region Inputs
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject)
	{
        if (managerObject == null) { return; }

        VoxelBaseManager manager = ((managerObject == cachedObj) ? cachedComp : managerObject.GetComponent<VoxelBaseManager>());
        if(manager == null) { return; }

        cachedObj = managerObject;
        cachedComp = manager;

        manager.ResetVoxels(false);
    }

    #endregion
}
