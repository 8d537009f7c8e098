/*
 * Formats an int as decimal text through Convert.ToString, so 42 gives "42" and -7 gives "-7". The
 * result is never null, and the minus sign comes from the current culture.
 */
using System;
using UnityEngine;

[FriendlyName("Convert Int To String", "Converts an Int type variable to a String type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Converts an Int type variable to a String type variable.")]
public class uScriptAct_ConvertIntToString : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target Int", "The Target Int variable to convert.")] int value, [FriendlyName("Target String", "The Target Int value after being converted to a String variable.")] out string result) {

		result = Convert.ToString(value);
	}
}
