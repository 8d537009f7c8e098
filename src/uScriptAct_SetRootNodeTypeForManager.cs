/*
 * Sets the root node state for one special voxel type under the VoxelBaseManager on a target
 * GameObject, by passing the integer type and the state to SetSpecialVoxelTypeAsRoot. State
 * defaults to true. A null target or a missing manager ends the call silently with Out still true.
 * The component is fetched on every call, without caching.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2017 by Sample Studio")]
[FriendlyName("Set Voxel Node Root State", "Sets the root node state of Voxel Base instance managed by the Voxel Base Manager component on the Target Game Object that are of the specified special voxel type.")]
[NodeToolTip("Sets the root node state of Voxel Base instance managed by the Voxel Base Manager component on the Target Game Object that are of the specified special voxel type.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_SetRootNodeTypeForManager : uScriptLogic
{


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
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject
					, [FriendlyName("Type", "The special voxel type of Voxel Base instances within the Voxel Base Manager that will have their root node state modified.")] int voxelType
					, [FriendlyName("State", "The root node state to be assigned to Voxel Base instances of the specified special voxel type.")][DefaultValue(true)]bool nodeState)
	{
        if (managerObject == null) { return; }

        VoxelBaseManager manager = managerObject.GetComponent<VoxelBaseManager>();
        if (manager == null) { return; }

        manager.SetSpecialVoxelTypeAsRoot(voxelType, nodeState);
    }

    #endregion
}
