/*
 * Asks the VoxelBaseManager on a target GameObject to mark the Voxel Base instances within a
 * radius of a point as pending disconnect with a given force. It reports how many were marked,
 * along with the radius scaled by the manager's VoxelScale. The manager component is cached by
 * GameObject between calls.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2017 by Sample Studio")]
[FriendlyName("Mark Voxels As Pending Disconnect", "Marks Voxel Base instances found within a radius and managed by the Voxel Base Manager component.")]
[NodeToolTip("Marks Voxel Base instances found within a radius and managed by the Voxel Base Manager component on the Target Game Object as pending disconnect.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_PendingDisconnectBaseVoxelsFromManager : uScriptLogic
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
					, [FriendlyName("Center", "The center of the radial check for Voxel Base instances that will be marked for disconnect.")] Vector3 position
                    , [FriendlyName("Radius", "The radius around the Center of the radial check for Voxel Base instances that will be marked for disconnect.")] float radius
                    , [FriendlyName("Force", "The force with which an effected Voxel Base instances that will be disconnected when those marked for disconnect are finally disconnected.")] float force
                    , [SocketState(false, false)]
                    [FriendlyName("Count", "The number of Voxel Base instances that were marked for disconnect by this action.")]out int markedCount
                    , [SocketState(false, false)]
                    [FriendlyName("Radius Scaled", "The Radius value after applying the Voxel Base Manager's internal voxel scale.")]out float scaledRadius)
	{
        // Outputs are set before any check, so a null target or a missing manager yields a count
        // of 0 and the unscaled radius.
        markedCount = 0;
        scaledRadius = radius;

        if (managerObject == null) { return; }

        // Reuses the cached component when the same GameObject comes in again; otherwise it looks
        // the component up, and the cache is replaced only if a manager is found.
        VoxelBaseManager manager = ((managerObject == cachedObj) ? cachedComp : managerObject.GetComponent<VoxelBaseManager>());
        if (manager == null) { return; }

        cachedObj = managerObject;
        cachedComp = manager;

        // The manager receives the raw radius; scaling is applied only to the reported value, so a
        // radius of 2 with a VoxelScale of 0.5 outputs 1.
        markedCount = manager.MarkVoxelsInRadiusAsPendingDisconnect(radius, position, false, force);
        scaledRadius = scaledRadius * manager.VoxelScale;
    }

    #endregion
}
