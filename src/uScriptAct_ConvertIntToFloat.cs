/*
 * Converts an int to a float. Magnitudes up to 16777216 convert exactly, while larger ones round
 * to the nearest float, so 16777217 becomes 16777216.
 */
using System;
using UnityEngine;

[FriendlyName("Convert Int To Float", "Converts an Int type variable to a Float type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Converts an Int type variable to a Float type variable.")]
public class uScriptAct_ConvertIntToFloat : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target Int", "The Target Int variable to convert.")] int value, [FriendlyName("Target Float", "The Target Int value after being converted to a Float variable.")] out float result) {

		result = value == 0 ?  0f : Convert.ToSingle(value);
	}
}
