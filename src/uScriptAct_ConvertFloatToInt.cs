/*
 * Converts a float to an int by rounding to the nearest whole number, with ties going to the even
 * number: 2.5 gives 2, 3.5 gives 4 and -1.7 gives -2.
 */
using System;
using UnityEngine;

[FriendlyName("Convert Float to Int", "Converts a Float type variable to an Int type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Converts a Float type variable to an Int type variable.")]
public class uScriptAct_ConvertFloatToInt : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target Float", "The Target Float variable to convert.")] float value, [FriendlyName("Target Int", "The Target Float value after being converted to an Int variable.")] out int result) {

		// Convert.ToInt32 throws OverflowException for NaN or for values outside the int range.
		result = value == 0f ? 0 : Convert.ToInt32(value);
	}
}
