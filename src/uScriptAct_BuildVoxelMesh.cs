/*
 * Feeds voxels one at a time into the shared VoxelMesh.Builder buffer and turns the accumulated
 * data into a Mesh on Flush To Mesh. Add Voxel appends, Flush To Mesh produces the mesh and gives
 * up the node's claim on the buffer, and Reset or disabling the node discards unflushed data. The
 * two output properties report which of these happened last. The addedVoxel flag decides whether
 * this node may reset the buffer.
 */
using System;

using UnityEngine;



[NodeCopyright("Copyright 2016 by Example Studio")]
[FriendlyNameAttribute("Mesh Builder", "Builds a single Mesh out of an arbitray number of individual input Voxel Meshes. The resulting Mesh will not be valid until Flush To Mesh is triggered.")]
[NodePath("Actions/Voxel")]
[NodeToolTip("Builds a single Mesh out of an arbitray number of individual input Voxel Meshes. The resulting Mesh will not be valid until Flush To Mesh is triggered.")]
public class uScriptAct_BuildVoxelMesh : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	/// <summary>
	/// True from any Add Voxel until the next flush, Reset or disable.
	/// </summary>
	[FriendlyName("Voxel Added")]
	public bool VoxelAdded { get { return addedVoxel; } }

	/// <summary>
	/// True after a flush until the next Add Voxel, Reset or disable. Because of its field
	/// initializer, it also reads true before anything has happened.
	/// </summary>
	[FriendlyName("Flushed To Mesh")]
	public bool FlushedToMesh { get { return flushed; } }



	[FriendlyName("Add Voxel")]
	public void AddVoxel([FriendlyName("Position", "The position of the center of the new Voxel Mesh data to be added to the builder's mesh data buffer.")] Vector3 position,
	
					[FriendlyName("Color", "The Vertex Color of the new Voxel Mesh data to be added to the builder's mesh data buffer.")] Color vertColor,
	
					[FriendlyName("Face Mask", "The Active Mesh Faces Mask of the new Voxel Mesh data to be added to the builder's mesh data buffer.")] System.Int32 faceMask,
	
					[FriendlyName("Sprite", "The name of the Sprite within the specified UI Atlas to be assigned to the new Voxel Mesh data to be added to the builder's mesh data buffer.")] System.String sprite,
	
					[FriendlyName("UI Atlas", "The UI Atlas that contains the Voxel Mesh data's specified Sprite.")] UIAtlas atlas,
	
					[SocketState(false, false)]
					[FriendlyName("Mesh", "An existing Mesh that, if specified, will have its data overwritten with the accumulated mesh data..")] Mesh existingMesh,
	
					[FriendlyName("Final Mesh", "The resulting Mesh from the data accumulated since the mesh data was last Flushed.")] out Mesh finalMesh)
	{
		// No mesh is produced while adding, since the buffer only becomes a mesh on flush.
		finalMesh = null;
		// Setting addedVoxel marks the buffer as holding this node's data, so OnDisable will reset it.
		flushed = false;
		addedVoxel = true;
		// Each call adds one voxel. For example, two Add Voxel calls followed by Flush To Mesh
		// yield one mesh holding both voxels, with VoxelAdded false and FlushedToMesh true.
		VoxelMesh.Builder.AddVoxelToMeshBuilder(position, vertColor, faceMask, sprite, atlas);
	}

	[FriendlyName("Flush To Mesh")]
	public void FlushToMesh([FriendlyName("Position", "The position of the center of the new Voxel Mesh data to be added to the builder's mesh data buffer.")] Vector3 position,
	
					[FriendlyName("Color", "The Vertex Color of the new Voxel Mesh data to be added to the builder's mesh data buffer.")] Color vertColor,
	
					[FriendlyName("Face Mask", "The Active Mesh Faces Mask of the new Voxel Mesh data to be added to the builder's mesh data buffer.")] System.Int32 faceMask,
	
					[FriendlyName("Sprite", "The name of the Sprite within the specified UI Atlas to be assigned to the new Voxel Mesh data to be added to the builder's mesh data buffer.")] System.String sprite,
	
					[FriendlyName("UI Atlas", "The UI Atlas that contains the Voxel Mesh data's specified Sprite.")] UIAtlas atlas,
	
					[SocketState(false, false)]
					[FriendlyName("Mesh", "An existing Mesh that, if specified, will have its data overwritten with the accumulated mesh data..")] Mesh existingMesh,
	
					[FriendlyName("Final Mesh", "The resulting Mesh from the data accumulated since the mesh data was last Flushed.")] out Mesh finalMesh)
	{
		// The existing mesh, which may be null, is handed to the builder to be overwritten with
		// the accumulated data.
		finalMesh = VoxelMesh.Builder.FlushVoxelMeshBuilder(existingMesh);
		flushed = true;
		// Clearing addedVoxel gives up the claim on the flushed buffer, so a later Reset or
		// disable leaves the builder untouched.
		addedVoxel = false;
	}

	[FriendlyName("Reset")]
	public void Reset([FriendlyName("Position", "The position of the center of the new Voxel Mesh data to be added to the builder's mesh data buffer.")] Vector3 position,
	
					[FriendlyName("Color", "The Vertex Color of the new Voxel Mesh data to be added to the builder's mesh data buffer.")] Color vertColor,
	
					[FriendlyName("Face Mask", "The Active Mesh Faces Mask of the new Voxel Mesh data to be added to the builder's mesh data buffer.")] System.Int32 faceMask,
	
					[FriendlyName("Sprite", "The name of the Sprite within the specified UI Atlas to be assigned to the new Voxel Mesh data to be added to the builder's mesh data buffer.")] System.String sprite,
	
					[FriendlyName("UI Atlas", "The UI Atlas that contains the Voxel Mesh data's specified Sprite.")] UIAtlas atlas,
	
					[SocketState(false, false)]
					[FriendlyName("Mesh", "An existing Mesh that, if specified, will have its data overwritten with the accumulated mesh data..")] Mesh existingMesh,
	
					[FriendlyName("Final Mesh", "The resulting Mesh from the data accumulated since the mesh data was last Flushed.")] out Mesh finalMesh)
	{
		// Goes through OnDisable, so both outputs read false afterwards. Example: Add then Reset
		// resets the builder, while Add, Flush, Reset does not.
		finalMesh = null;
		OnDisable();
	}

	/// <summary>
	/// True between this node's first Add Voxel and the next flush or reset.
	/// </summary>
	bool addedVoxel;
	/// <summary>
	/// Starts true as nothing has been added yet.
	/// </summary>
	bool flushed = true;

	public void OnDisable()
	{
		// The shared buffer is reset only when this node added data that was not flushed since.
		if (addedVoxel)
		{
			VoxelMesh.Builder.ResetVoxelMeshBuilder();
		}
		// After this, neither output fires, and a further disable or Reset leaves the builder alone.
		flushed = false;
		addedVoxel = false;
	}
}
