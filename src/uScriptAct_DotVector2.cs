/*
 * Returns the dot product of two Vector2 values, x1*x2 + y1*y2. For A (1,2) and B (3,4) the Result
 * is 1*3 + 2*4 = 11, and perpendicular vectors give 0.
 */
using System;
using UnityEngine;

[FriendlyName("Dot (Vector2)", "Dot Product of two Vector2 variables.\n\n[ Dot(A,B) ]")]
[NodePath("Actions/Math/Vectors")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Dot product of two Vector2 variables.")]
public class uScriptAct_DotVector2 : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("A", "The first variable.")] Vector2 A,
	               [FriendlyName("B", "The second variable.")] Vector2 B,
	               [FriendlyName("Result", "The float result of the operation.")] out float Result) {

		Result = Vector2.Dot(A, B);
	}
}
