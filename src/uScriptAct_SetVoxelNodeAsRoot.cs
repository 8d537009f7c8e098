/*
 * Writes the given flag to IsRoot on the VoxelNode component of a target GameObject, so it can
 * both set and clear the root state. A null target or a missing VoxelNode makes the call do
 * nothing, and Out is always true.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2014 by Sample Studio")]
[FriendlyName("Set Node As Root Node", "Flags the Target Voxel Node as a Root node.")]
[NodeToolTip("Flags the Target Voxel Node as a Root node.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_SetVoxelNodeAsRoot : uScriptLogic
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
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Node component.")] GameObject voxelObject
                    , [FriendlyName("Is Root", "The state of the Root node flag on the Target Game Object's Voxel Node.")]bool rootState)
	{
        if (voxelObject == null) { return; }

        VoxelNode voxelNode = voxelObject.GetComponent<VoxelNode>();
        if (voxelNode == null) { return; }

        voxelNode.IsRoot = rootState;
    }

    #endregion
}
