/*
 * Starts an asynchronous consolidated mesh build on a Voxel Base Manager and reports the result
 * later through Completed. In fires Out at once and starts the build. The manager's completion
 * event stores the mesh, and the driven update then publishes it. If In arrives during a build,
 * the driven update starts one queued rebuild afterwards. The flags below form a small state
 * machine shared by these methods, so the order in which they are updated matters.
 */
using System;

using UnityEngine;



[NodeToolTip("Builds a single mesh of the model defined by the voxels of the Voxel Base Manager component on the Target Game Object. This action is asynchronous so the Completed output will be triggered at a later time when the process completes.")]
[NodeCopyright("Copyright 2018 by Example Studio")]
[NodePath("Actions/Voxel")]
[FriendlyNameAttribute("Build Mesh From Voxels", "Builds a single mesh of the model defined by the voxels of the Voxel Base Manager component on the Target Game Object. This action is asynchronous so the Completed output will be triggered at a later time when the process completes.")]
public class uScriptAct_BuildMeshFromBaseVoxelsInManager : uScriptLogic
{
	GameObject cachedObj;
	VoxelBaseManager cachedComp;
	bool immediateOut;
	bool buildingInProgress;
	bool buildConnectedOnly;
	/// <summary>
	/// Set when In arrives during a build. Any number of such calls collapse into one rebuild,
	/// which reuses the current mesh and the latest Connected Only value.
	/// </summary>
	bool buildRequestQueued;
	Mesh meshInstance;
	/// <summary>
	/// Starts true so Completed does not fire before any build. It stays false from the start of a
	/// build until the driven update reports the result.
	/// </summary>
	bool actionCompleted = true;

	public bool Completed
	{
		get { return actionCompleted; }
	}

	public bool Out
	{
		get { return immediateOut; }
	}

	

	

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject,
	
					[FriendlyName("Connected Only", "Indicates that only Voxel Base instances that are currently connected to the Voxel Base Manager should be included in the mesh.")] System.Boolean connectedOnly,
	
					[SocketState(false, false)]
					[FriendlyName("Source Mesh", "The optional source Mesh instance that will be updated with the mesh data for the voxel model represented by the Voxel Base Manager's Voxel Base instances. If not defined then a new Mesh instance will be allocated for the Final Mesh.")] Mesh sourceMesh,
	
					[FriendlyName("Final Mesh", "The resulting Mesh instance that will contain the mesh data for the voxel model represented by the Voxel Base Manager's Voxel Base instances. This value will only be valid when the Completed output is triggered given the asynchronous nature of this action.")] out Mesh destinationMesh)
	{
		immediateOut = true;
        destinationMesh = sourceMesh;
		buildConnectedOnly = connectedOnly;
		if (buildingInProgress)
		{
			buildRequestQueued = true;
			return;
		}


		if (managerObject == null)
		{
			return;
		}

		// GetComponent is skipped when the same target is given again. The cache is updated only
		// once a manager is found.
		VoxelBaseManager manager = managerObject == cachedObj ? cachedComp : managerObject.GetComponent<VoxelBaseManager>();
		if (manager == null)
		{
			return;
		}


		cachedObj = managerObject;
		cachedComp = manager;
		BuildingStarted(sourceMesh);
	}

	[Driven]
	public bool Driven(out Mesh destinationMesh)
	{
		immediateOut = false;
		destinationMesh = meshInstance;

		// Example: the completion event clears buildingInProgress, and the next driven pass
		// outputs the mesh, fires Completed and returns true. If nothing is queued, the mesh
		// reference is then dropped, so later passes output null. If a build is queued, the mesh
		// is kept and the following pass rebuilds into it.
		if (!buildingInProgress)
		{
			if (!actionCompleted)
			{
				if (!buildRequestQueued)
				{
					meshInstance = null;
				}
				actionCompleted = true;
				return true;
			}

			if (buildRequestQueued)
			{
				if (cachedComp != null)
				{
					BuildingStarted(meshInstance);
				}
				else
				{
					// A destroyed manager compares equal to null in Unity, so the queued request
					// is discarded instead of started.
					buildRequestQueued = false;
				}
			}
		}
		return buildingInProgress;
	}



	void MeshBuildComplete(Mesh completedMesh)
	{
		BuildingComplete();
		meshInstance = completedMesh;
	}

	void BuildingStarted(Mesh sourceMesh)
	{
		// Subscribing and setting buildingInProgress before the build call means a completion
		// raised during that call is still handled and unsubscribed.
		cachedComp.BuildConsolidatedMeshComplete += MeshBuildComplete;
		buildingInProgress = true;
		actionCompleted = false;
		buildRequestQueued = false;
		meshInstance = sourceMesh;
		cachedComp.BuildConsolidatedVoxelMesh(meshInstance, buildConnectedOnly);
	}

	void BuildingComplete()
	{
		// This guard lets repeated calls, such as OnDisable after a completion, leave the event
		// alone.
		if (buildingInProgress && cachedComp != null)
		{
			cachedComp.BuildConsolidatedMeshComplete -= MeshBuildComplete;
		}
		buildingInProgress = false;
	}

	public void OnDisable()
	{
		BuildingComplete();
		immediateOut = false;
		meshInstance = null;
		actionCompleted = true;
		buildRequestQueued = false;
	}
}
