/*
 * Looks up an active GameObject by name and returns null both for a null or empty name and when no
 * active object matches.
 */
using System;
using UnityEngine;

[FriendlyName("Find Active", "Finds an active Game Object instance by name. This operation can be slow depending upon the number of active Game Object instances.")]
[NodePath("Actions/GameObjects")]
[NodeCopyright("Copyright 2017 by Example Games")]
[NodeToolTip("Finds an active Game Object instance by name. This operation can be slow depending upon the number of active Game Object instances.")]
public class uScriptAct_FindGameObject : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Name", "The Target Game Object instance's name.")] string targetName,
	               [FriendlyName("Result", "The Target Game Object instance found with the specified Name.")] out GameObject targetObject) {

		// A null or empty name skips the scene search entirely.
		if (string.IsNullOrEmpty(targetName)) {

			targetObject = null;
		}
		else {

			// Find looks only at active objects, and it reads a name containing '/' as a hierarchy
			// path, such as "Parent/Child".
			targetObject = GameObject.Find(targetName);
		}
	}
}
