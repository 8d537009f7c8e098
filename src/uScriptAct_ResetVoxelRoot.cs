/*
 * Calls Reset on the VoxelRoot component of a target GameObject and passes through whether
 * renderers should be re-enabled. A null target or a GameObject without a VoxelRoot ends the call
 * without doing anything, and Out is true either way. The component is looked up on every call.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2014 by Sample Studio")]
[FriendlyName("Reset Root", "Resets the mesh optimization data associated with a Voxel Root.")]
[NodeToolTip("Resets the mesh optimization data associated with a Voxel Root.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_ResetVoxelRoot : uScriptLogic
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
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Root component.")] GameObject voxelObject
                    , [SocketState(false, false)]
                    [FriendlyName("Re-Enable Renderers", "Should the Voxel Root component's re-enable the renderers of Voxels that were part of its combine mesh.")]bool enableRenderers)
	{
        if (voxelObject == null) { return; }

        VoxelRoot rootVoxel = voxelObject.GetComponent<VoxelRoot>();
        if (rootVoxel == null) { return; }

        rootVoxel.Reset(enableRenderers);
    }

    #endregion
}
