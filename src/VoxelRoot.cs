using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Combines the Voxels under a root object into one mesh on this object and switches their own renderers off.
/// </summary>
public class VoxelRoot : MonoBehaviour
{
	readonly List<Voxel> members = new List<Voxel>();
	Mesh combined;

	public void Configure(GameObject root)
	{
		if (root == null)
		{
			return;
		}
		Reset(false);
		VoxelMesh combiner = new VoxelMesh();
		foreach (Voxel voxel in root.GetComponentsInChildren<Voxel>())
		{
			combiner.AddVoxelToMeshBuilder(transform.InverseTransformPoint(voxel.transform.position), voxel.MeshColor, voxel.faceMask, voxel.SpriteName, voxel.atlas);
			Renderer r = voxel.GetComponent<Renderer>();
			if (r != null)
			{
				r.enabled = false;
			}
			members.Add(voxel);
		}
		MeshFilter filter = GetComponent<MeshFilter>();
		if (filter == null)
		{
			filter = gameObject.AddComponent<MeshFilter>();
		}
		filter.sharedMesh = combined = combiner.FlushVoxelMeshBuilder(null);
	}

	/// <summary>Drops the combined mesh and forgets the members, switching their renderers back on if asked.</summary>
	public void Reset(bool enableRenderers)
	{
		MeshFilter filter = GetComponent<MeshFilter>();
		if (filter != null && combined != null && filter.sharedMesh == combined)
		{
			filter.sharedMesh = null;
		}
		combined = null;
		foreach (Voxel voxel in members)
		{
			Renderer r = voxel != null ? voxel.GetComponent<Renderer>() : null;
			if (enableRenderers && r != null)
			{
				r.enabled = true;
			}
		}
		members.Clear();
	}
}
