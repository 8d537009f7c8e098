/*
 * Destroys any Unity Object, such as a texture, material or mesh, after an optional delay in
 * seconds.
 */
using System;
using UnityEngine;

[FriendlyName("Destroy Object", "Destroys a Unity Object instance with an optional delay before destruction. Common Unity Object's include Textures, Materials and Meshes.")]
[NodePath("Actions/Variables")]
[NodeCopyright("Copyright 2016 by Example Games")]
[NodeToolTip("Destroys a Unity Object instance with an optional delay before destruction. Common Unity Object's include Textures, Materials and Meshes.")]
public class uScriptAct_DestroyObject : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target object to be destroyed.")] UnityEngine.Object Target,
	               [FriendlyName("Delay", "The optional amount of time before the Target object is destroyed.")] [SocketState(false, false)] float Delay) {

		// Object.Destroy is never immediate. With Delay 0 the object is removed after the current
		// Update loop, and with Delay 2 it goes about two seconds later.
		UnityEngine.Object.Destroy(Target, Delay);
	}
}
