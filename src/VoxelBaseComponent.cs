using UnityEngine;

/// <summary>
/// Puts one Voxel Base instance on a GameObject, for a Voxel Base Manager to find in its children.
/// </summary>
public class VoxelBaseComponent : MonoBehaviour
{
	public VoxelBase voxel = new VoxelBase();
}
