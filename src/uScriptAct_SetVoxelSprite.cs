/*
 * Assigns a sprite name to the SpriteName property of the Voxel component on a target GameObject,
 * passing the string through as given, including null or empty. A null target or a missing Voxel
 * ends the call without changes.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2014 by Sample Studio")]
[FriendlyName("Set Sprite", "Sets a Voxel instance's sprite.")]
[NodeToolTip("Sets a Voxel instance's sprite.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_SetVoxelSprite : uScriptLogic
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
                    , [FriendlyName("Sprite Name", "The name of the desired sprite to be assigned to the Voxel component's sprite.")]string spriteName)
	{
        if (voxelObject == null) { return; }

        Voxel voxel = voxelObject.GetComponent<Voxel>();
        if (voxel == null) { return; }

        voxel.SpriteName = spriteName;
    }

    #endregion
}
