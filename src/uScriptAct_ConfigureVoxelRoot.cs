/*
 * Calls Configure on the Voxel Root component of the target object, passing the given root object.
 * Out fires on every call.
 */
using System;

using UnityEngine;



[NodePath("Actions/Voxel")]
[FriendlyNameAttribute("Configure Root", "Configures Voxel Root mesh optimization data for child Voxels of a Root Game Object.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Configures Voxel Root mesh optimization data for child Voxels of a Root Game Object.")]
public class uScriptAct_ConfigureVoxelRoot : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Root component.")] GameObject voxelObject, [FriendlyName("Root", "The Root Game Object that is parent to Game Object(s) containing Voxel components.")] GameObject rootObject)
	{
		// A missing target or component ends the call silently. The root is passed as given, even
		// when null.
		if ( voxelObject == null )
		{
			return;
		}

		VoxelRoot vox = voxelObject.GetComponent<VoxelRoot>();
		if ( vox == null )
		{
			return;
		}

		vox.Configure(rootObject);
	}
}
