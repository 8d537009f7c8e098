/*
 * Enlarges a Bounds by a given amount and returns the result as a copy, leaving the target
 * unchanged.
 */
using UnityEngine;

[FriendlyName("Expand Bounds", "Expands a Bounds object's bounding volume by a specified amount.")]
[NodePath("Actions/Bounds")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Expands a Bounds object's bounding volume by a specified amount.")]
public class uScriptAct_ExpandBounds : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target Bounds object.")] Bounds target,
	               [FriendlyName("Amount", "The Vector3 defining how much to expand the Target Bounds bounding volume.")] Vector3 amount,
	               [FriendlyName("Result", "The resulting Bounds object from the expansion of the Target Bounds.")] out Bounds result) {

		result = target;
		// Expand adds the amount to the full size, so each face moves out by half of it. For
		// example, size (2,2,2) with amount (1,0,0) becomes (3,2,2) around the same center, and
		// negative amounts shrink it.
		result.Expand(amount);
	}
}
