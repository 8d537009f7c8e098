/*
 * Declares a uScript logic node with a single member, an Out property whose getter returns true.
 */
using System;
using UnityEngine;

[FriendlyName("Convert Vector4 To Quaternion", "Converts a Vector4 type variable to a Quaternion type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Converts a Vector4 type variable to a Quaternion type variable.")]
public class uScriptAct_ConvertVector4ToQuaternion : uScriptLogic {

	public bool Out {

		get { return true; }
	}
}
