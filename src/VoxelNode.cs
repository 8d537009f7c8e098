using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A voxel's node in the connection graph: root and connected flags and the neighbouring nodes.
/// </summary>
public class VoxelNode : MonoBehaviour
{
	static readonly List<VoxelNode> liveNodes = new List<VoxelNode>();

	public bool IsRoot { get; set; }
	public bool Connected { get; set; } = true;

	/// <summary>The nodes found by the last FindAdjacentNodes.</summary>
	public readonly List<VoxelNode> adjacent = new List<VoxelNode>();

	void OnEnable()
	{
		liveNodes.Add(this);
	}

	void OnDisable()
	{
		liveNodes.Remove(this);
	}

	/// <summary>Replaces the adjacent nodes with every other enabled node within radius (inclusive) of this one.</summary>
	public void FindAdjacentNodes(float radius)
	{
		adjacent.Clear();
		Vector3 here = transform.position;
		foreach (VoxelNode node in liveNodes)
		{
			if (node != this && radius > 0f && Vector3.Distance(node.transform.position, here) <= radius)
			{
				adjacent.Add(node);
			}
		}
	}
}
