/*
 * Calls RegisterAllActiveVoxels on the VoxelBaseManager of a target GameObject and names a second
 * GameObject to receive registration signals. A null target or a missing manager ends the call
 * silently. The component is looked up on every call rather than cached.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2017 by Sample Studio")]
[FriendlyName("Register Special Voxels", "Triggers special type registration of all active Voxel Base instances managed by the Voxel Base Manager component on the Target Game Object.")]
[NodeToolTip("Triggers special type registration of all active Voxel Base instances managed by the Voxel Base Manager component on the Target Game Object.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_RegisterAllBaseVoxelsInManager : uScriptLogic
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
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject targetObject
					, [FriendlyName("Manager", "The Manager Game Object that will receive any voxel registration signals.")] GameObject managerObject
                    , [SocketState(false, false)]
                    [FriendlyName("Signals Only", "If true then only registration signals will be sent and no other registration operations like adjacency test will be run.")]bool signalsOnly)
	{
        if (targetObject == null) { return; }

        VoxelBaseManager voxelManager = targetObject.GetComponent<VoxelBaseManager>();
        if (voxelManager == null) { return; }

        // The flag is inverted: Signals Only true passes false as the second argument, and false
        // passes true.
        voxelManager.RegisterAllActiveVoxels(managerObject, !signalsOnly);
    }

    #endregion
}
