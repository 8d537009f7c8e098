/*
 * Restores the disconnected voxels of a target GameObject's VoxelBaseManager, optionally
 * re-parenting their world objects. It turns the selected LayerMask into the single layer index
 * that RestoreVoxels takes. The manager component is cached by GameObject between calls.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2017 by Sample Studio")]
[FriendlyName("Restore Disconnected Voxels", "Restore the model position of Voxel Base instances that have been disconnected from the Voxel Base Manager component on the Target Game Object.")]
[NodeToolTip("Restore the model position of Voxel Base instances that have been disconnected from the Voxel Base Manager component on the Target Game Object.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_RestoreBaseVoxelsToManager : uScriptLogic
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
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject
                    , [FriendlyName("Include World Objects", "Indicates whether the world Game Objects associated with the Voxel Base instances of the Voxel Base Manager component should be re-parented to the Voxel World Root and have their layer reset as part of the restoration process.")] bool parentToWorldRoot
                    , [FriendlyName("Layer", "The layer to be assigned to the world Game Objects associate with the Voxel Base instances of the Voxel Base Manager component if the Include World Objects flag is set.")] LayerMask layerMask)
	{
        if (managerObject == null) { return; }

        VoxelBaseManager manager = ((managerObject == cachedObj) ? cachedComp : managerObject.GetComponent<VoxelBaseManager>());
        if(manager == null) { return; }

        cachedObj = managerObject;
        cachedComp = manager;

        int layer = 0;
        // A mask of zero leaves layer 0, and so does a mask with bit 31 set, since its int value
        // is negative.
        if(layerMask.value > 0)
        {
            layer = 0;
            // Picks the lowest set bit. The shift binds tighter than the and, so this tests (value
            // >> i) & 1. For a mask value of 20 (bits 2 and 4), the loop stops at i = 2 and the
            // layer is 2.
            for (int i = 0; i < 32; ++i)
            {
                if((layerMask.value >> i & 1) != 0)
                {
                    layer = i;
                    break;
                }
            }
        }

        manager.RestoreVoxels(parentToWorldRoot, layer);
    }

    #endregion
}
