/*
 * Declares a uScript logic node with a single member, an Out property whose getter returns true.
 */
using System;
using UnityEngine;

[FriendlyName("Convert Quaternion To Vector4", "Converts a Quaternion type variable to a Vector4 type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Converts a Quaternion type variable to a Vector4 type variable.")]
public class uScriptAct_ConvertQuaternionToVector4 : uScriptLogic {

	public bool Out {

		get { return true; }
	}
}
