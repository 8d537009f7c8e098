/*
 * Reads a LayerMask's raw bit pattern as an int, not a layer number. A mask covering layers 0 and
 * 2 yields 5, and a mask that includes layer 31 yields a negative value.
 */
using System;
using UnityEngine;

[FriendlyName("Convert Layer Mask to Int", "Converts a Layer Mask type variable to an Int type variable.")]
[NodePath("Actions/Math/Conversions")]
[NodeCopyright("Copyright 2015 by Example Games")]
[NodeToolTip("Converts a Layer Mask type variable to an Int type variable.")]
public class uScriptAct_ConvertLayerMaskToInt : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target Layer Mask", "The Target Layer Mask variable to convert.")] LayerMask value, [FriendlyName("Target Int", "The Target Layer Mask value after being converted to an Int variable.")] out int result) {

		result = value.value;
	}
}
