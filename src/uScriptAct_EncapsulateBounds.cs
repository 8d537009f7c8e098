/*
 * Grows a Bounds just enough to contain a point and returns the grown copy. The caller's target is
 * unchanged because Bounds is a struct passed by value.
 */
using UnityEngine;

[FriendlyName("Encapsulate Point", "Extends a Bounds object's bounding volume to encapsulate a specified point.")]
[NodePath("Actions/Bounds")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Extends a Bounds object's bounding volume to encapsulate a specified point.")]
public class uScriptAct_EncapsulateBounds : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target Bounds object.")] Bounds target,
	               [FriendlyName("Point", "The point that should be encapsulated by the Target Bounds bounding volume.")] Vector3 point,
	               [FriendlyName("Result", "The resulting Bounds object from the encapsulation of the specified Point within the Target Bounds.")] out Bounds result) {

		result = target;
		// For example, center (0,0,0), extents (1,1,1) and point (3,0,0) give min (-1,-1,-1) and
		// max (3,1,1), so the center becomes (1,0,0) and extents (2,1,1). A point already inside
		// changes nothing.
		result.Encapsulate(point);
	}
}
