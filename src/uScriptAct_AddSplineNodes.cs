/*
 * Inserts the Spline Node components of several GameObjects into a Spline's node list at one
 * position, and can then ask the spline to rebuild. A missing target, node array or Spline
 * component ends the call early without changes.
 */
using UnityEngine;
using System;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[FriendlyName("Add Node(s)", "Adds node(s) to a Target Super Spline's node list from the specified index onward. The new node Game Object(s) must contain Spline Node components.")]
[NodeToolTip("Adds node(s) to a Target Super Spline's node list from the specified index onward. The new node Game Object(s) must contain Spline Node components.")]
[NodePath("Actions/SuperSplines")]
public class uScriptAct_AddSplineNodes : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	public void In([FriendlyName("Target", "The Target Game Object that must contain a Super Spline component.") ]GameObject splineObject,
		[FriendlyName("Nodes To Add", "The list of Game Objects representing the new Spline Nodes to add to the Target Super Spline.") ]GameObject[] nodes,
		[DefaultValue(- 1 )]
		[FriendlyName("Index", "The index at which the new Spline Nodes will be added to the Target Super Spline\'s node list. If Index is -1 then the Nodes To Add will be appended to the end of the Target Super Spline\'s node list.") ]int index,
		[SocketState(false , false)]
		[FriendlyName("Update", "Should the Target Super Spline be updated after the Nodes To Add have been added?") ]bool updateSpline)
	{
		if (null == splineObject)
		{
			return;
		}

		if (null == nodes)
		{
			return;
		}
		
		Spline component =  splineObject.GetComponent(typeof(Spline)) as Spline ;
		if (null == component)
		{
			return;
		}

		// -1 appends; any other index is clamped to 0..Count, so with 3 existing nodes an index of
		// 10 becomes 3 and -5 becomes 0.
		index = (index == -1) ? component.splineNodesArray.Count : Mathf.Clamp(index, 0, component.splineNodesArray.Count);

		int nodesAdded = 0;
		SplineNode aNode = null;
		// Walking the array backwards while inserting at one fixed index keeps the input order.
		// For A,B,C at index 1, C goes in first, then B and A each push it right, leaving A,B,C
		// from position 1. Null entries and objects without a SplineNode are skipped.
		for(int i = (nodes.Length - 1); i > -1; i--)
		{
			if (null == nodes[i])
			{
				continue;
			}

			aNode =  nodes[i].GetComponent(typeof(SplineNode)) as SplineNode ;
			if(null == aNode)
			{
				continue;
			}
	
			component.splineNodesArray.Insert(index, aNode);
			nodesAdded++;
		}
		
		if(updateSpline && nodesAdded > 0)
		{
			component.UpdateSpline();
		}
	}
}
