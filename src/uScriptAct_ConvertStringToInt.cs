/*
 * Parses decimal text into an int with int.TryParse and ignores its success flag. So null, "12a"
 * and out-of-range text such as "3000000000" all yield 0, the same as a real "0", while " 42 "
 * yields 42.
 */
using System;
using UnityEngine;

[FriendlyName("Convert String To Int", "Converts a String type variable to an Int type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2018 by Example Games")]
[NodeToolTip("Converts a String type variable to an Int type variable.")]
public class uScriptAct_ConvertStringToInt : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target String", "The Target String variable to convert.")] string value, [FriendlyName("Target Int", "The Target String value after being converted to an Int variable.")] out int result) {

		int.TryParse(value, out result);
	}
}
