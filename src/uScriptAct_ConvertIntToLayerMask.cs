/*
 * Turns an int into a LayerMask by using it as the mask's bit pattern, not as a layer index. So 5
 * (binary 101) selects layers 0 and 2, and 0 selects no layer.
 */
using System;
using UnityEngine;

[FriendlyName("Convert Int to Layer Mask", "Converts a Int type variable to an Layer Mask type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2015 by Example Games")]
[NodeToolTip("Converts a Int type variable to an Layer Mask type variable.")]
public class uScriptAct_ConvertIntToLayerMask : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target Int", "The Target Int variable to convert.")] int value, [FriendlyName("Target Int", "The Target Int value after being converted to an Layer Mask variable.")] out LayerMask result) {

		result = value;
	}
}
