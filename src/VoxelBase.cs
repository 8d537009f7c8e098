using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One voxel of a Voxel Base Manager's model: its look, its pose in the model (in voxel units, local to the
/// manager) and its node state.
/// </summary>
[Serializable]
public class VoxelBase
{
	public Color color = Color.white;
	public string spriteName;
	public UIAtlas atlas;
	public int faceMask = VoxelMesh.AllFaces;
	/// <summary>0 is a plain voxel; other values mark special voxels (roots, registration signals).</summary>
	public int specialType;

	public GameObject worldObject;
	public Vector3 modelPosition;
	public Quaternion modelRotation = Quaternion.identity;
	public bool active;
	public bool connected;
	public bool isRoot;
	public bool pendingDisconnect;
	/// <summary>Fully managed: the manager moves the world object on disconnect, restore, reset and load.</summary>
	public bool managed;
	/// <summary>The force of the blast that marked the voxel; there is no physics to apply it to, so it is only kept.</summary>
	public float disconnectForce;
	public readonly List<VoxelBase> adjacent = new List<VoxelBase>();
}
