/*
 * Assigns a color to the MeshColor property of the Voxel component on a target GameObject. A null
 * target or a GameObject without a Voxel component leaves everything unchanged, and Out is true
 * either way.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2014 by Sample Studio")]
[FriendlyName("Set Mesh Color", "Sets a Voxel instance's mesh color.")]
[NodeToolTip("Sets a Voxel instance's mesh color.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_SetVoxelMeshColor : uScriptLogic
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
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel component.")] GameObject voxelObject
                    , [FriendlyName("Mesh Color", "The desired mesh color to be assigned to the Voxel component's vertice colors.")]Color meshColor)
	{
        if (voxelObject == null) { return; }

        Voxel voxel = voxelObject.GetComponent<Voxel>();
        if (voxel == null) { return; }

        voxel.MeshColor = meshColor;
    }

    #endregion
}
