/*
 * Asks the Voxel Base Manager on a target object for the center of mass and two bounds of its
 * active Voxel Base instances. The component lookup is cached per target. All three outputs fall
 * back to zero values when no manager is found.
 */
using System;

using UnityEngine;



[NodePath("Actions/Voxel")]
[NodeCopyright("Copyright 2017 by Example Studio")]
[FriendlyNameAttribute("Calculate Bounds Info", "Calculates the center of mass, bounds center and bounds extent for all active Voxel Base instances managed by the Voxel Base Manager component on the Target Game Object.")]
[NodeToolTip("Calculates the center of mass, bounds center and bounds extent for all active Voxel Base instances managed by the Voxel Base Manager component on the Target Game Object.")]
public class uScriptAct_CalculateBoundsForBaseVoxelsInManager : uScriptLogic
{
	GameObject cachedObj;
	VoxelBaseManager cachedComp;

	public bool Out
	{
		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject, [FriendlyName("Center Of Mass", "The center of mass for computed from all active Voxel Base instances managed by the Target's Voxel Base Manager.")] out Vector3 centerOfMass,
	
					[FriendlyName("Bounds Center", "The bounds from the center of instances that encapsulating all active Voxel Base instances managed by the Target's Voxel Base Manager.")] out Bounds bounds,
	
					[FriendlyName("Bounds Full", "The full bounds encapsulating all active Voxel Base instances managed by the Target's Voxel Base Manager.")] out Bounds fullBounds)
	{
		centerOfMass = Vector3.zero;
		fullBounds = new Bounds();
		// Bounds is a struct, so this is an independent copy. Both outputs start as an empty box
		// at the origin, which is what they hold if the call returns early.
		bounds = fullBounds;

		if (managerObject == null)
		{
			return;
		}

		VoxelBaseManager manager = managerObject == cachedObj ? cachedComp : managerObject.GetComponent<VoxelBaseManager>();
		if (manager == null)
		{
			return;
		}

		cachedObj = managerObject;
		cachedComp = manager;

		// The outputs are passed by reference, so the manager receives these zeroed values, and
		// whatever it writes back becomes the output.
		manager.CalculatePhysicalPropertiesOfActiveVoxels(ref centerOfMass, ref bounds, ref fullBounds);
	}
}
