/*
 * Builds one mesh on a target's MeshFilter out of the meshes in a root's hierarchy. In gathers the
 * MeshFilters under the root and turns each shared mesh into a CombineInstance placed relative to
 * the root. It can also hide the source renderers, and it then passes the list to CombineMeshes on
 * the target's mesh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;

[FriendlyName("Combine Child Meshes", "Combines the Meshes associated with the Mesh Filters of a Root Game Object's child hierarchy into a combine Mesh that will be assigned to the Target Game Object's Mesh Filter.")]
[NodePath("Actions/Rendering")]
[NodeCopyright("Copyright 2015 by Example Games")]
[NodeToolTip("Combines the Meshes associated with the Mesh Filters of a Root Game Object's child hierarchy into a combine Mesh that will be assigned to the Target Game Object's Mesh Filter.")]
public class uScriptAct_CombineChildMeshes : uScriptLogic {

	/// <summary>
	/// This list is a field, so its storage is reused across calls, and the Clear below keeps old
	/// instances out of a new combine.
	/// </summary>
	private List<CombineInstance> meshInstances = new List<CombineInstance>();

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Mesh Filter to which the combined Mesh will be assigned.")] GameObject target,
				   [FriendlyName("Mesh Root", "The Root Game Object that should contain a hierarchy of child Game Objects with Mesh Filters which will provide the source Meshes from which the newly created combine Mesh will be created.")] GameObject root,
				   [FriendlyName("Disable Renderers", "Indicates whether Mesh Renderers be disabled if they are attached to Game Objects that contain Mesh Filters used in the combine Mesh.")]
				   [SocketState(false, false)]
				   [DefaultValue(true)] bool disableRenderers,
	               [FriendlyName("Optimize", "Indicates whether new combine Mesh should be optimized for rendering performance. This will increase the time required to generated the combine Mesh.")]
				   [SocketState(false, false)]
				   [DefaultValue(false)] bool optimizeMesh) 
	{
		if (target == null) {

			return;
		}

		// A null root leaves the target and all renderers untouched.
		if (root != null) {

			// With no MeshFilter on the target there is nowhere to put the result, so the call
			// ends without changing anything.
			MeshFilter targetMeshFilter = target.GetComponent<MeshFilter>();
			
			if (targetMeshFilter != null) {

				meshInstances.Clear();

				// GetComponentsInChildren also returns a MeshFilter on the root itself, and by
				// default it skips inactive objects.
				MeshFilter[] meshFilters = root.GetComponentsInChildren<MeshFilter>();

				MeshFilter meshFilter = null;
				Renderer renderer = null;

				// One struct is refilled on each pass. List.Add stores a copy, so refilling it
				// does not change entries already added.
				CombineInstance instance = new CombineInstance();

				for (int i = 0; i < meshFilters.Length; i++) {

					meshFilter = meshFilters[i];

					// Skipping the target's own filter keeps its mesh from being fed into itself
					// when the target sits under the root. Filters without a shared mesh are left
					// out and keep their renderers enabled.
					if (meshFilter == targetMeshFilter || meshFilter.sharedMesh == null) {

						continue;
					}

					// Prepare Instance Data.
					instance.mesh = meshFilter.sharedMesh;
					// Places each mesh in Root's space through the whole chain of transforms between
					// them, so deeper nodes keep their parents' transforms.
					instance.transform = root.transform.worldToLocalMatrix * meshFilter.transform.localToWorldMatrix;

					// Add Instances to the Mesh Instance List. 
					meshInstances.Add(instance);

					// Renderers are disabled only for the filters that actually went into the
					// combine.
					if (disableRenderers) {

						renderer = meshFilter.GetComponent<Renderer>();
						
						if (renderer != null) {

							renderer.enabled = false;
						}
					}
				}

				// Combine Meshed.
				targetMeshFilter.mesh.CombineMeshes(meshInstances.ToArray());
			}
		}
	}
}
