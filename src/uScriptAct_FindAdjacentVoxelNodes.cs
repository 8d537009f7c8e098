/*
 * Makes the Voxel Node component on the target object search for adjacent nodes within a given
 * radius. Out fires on every call.
 */
using System;

using UnityEngine;



[FriendlyNameAttribute("Find Adjacent Nodes", "Initiate a search for adjacent Voxel Nodes in the Target nodes.")]
[NodePath("Actions/Voxel")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Initiate a search for adjacent Voxel Nodes in the Target nodes.")]
public class uScriptAct_FindAdjacentVoxelNodes : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Node component.")] GameObject voxelObject,
	
					[DefaultValue(1.1f)]
					[SocketState(false, false)]
					[FriendlyName("Search Radius", "The radius around the Target Game Object that will be search for adjacent Voxel Nodes.")] System.Single adjacentRadius)
	{
		// Search Radius defaults to 1.1 and is passed straight through. Nothing happens when the
		// target or its Voxel Node component is missing.
		if ( voxelObject == null )
		{
			return;
		}

		VoxelNode vox = voxelObject.GetComponent<VoxelNode>();
		if ( vox == null )
		{
			return;
		}

		vox.FindAdjacentNodes(adjacentRadius);
	}
}
