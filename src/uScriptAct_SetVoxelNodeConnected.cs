/*
 * Writes the given flag to Connected on the VoxelNode component of a target GameObject, so it can
 * both set and clear the connection state. A null target or a missing VoxelNode makes the call do
 * nothing, and Out is always true.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2014 by Sample Studio")]
[FriendlyName("Set Node Connected", "Flags the Target Voxel Node as 'connected'.")]
[NodeToolTip("Flags the Target Voxel Node as 'connected'.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_SetVoxelNodeConnected : uScriptLogic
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
                    , [FriendlyName("Is Connected", "The state of the Connected flag on the Target Game Object's Voxel Node.")]bool connected)
	{
        if (voxelObject == null) { return; }

        VoxelNode voxelNode = voxelObject.GetComponent<VoxelNode>();
        if (voxelNode == null) { return; }

        voxelNode.Connected = connected;
    }

    #endregion
}
