/*
 * Writes movement and scroll sensitivity onto a UICameraAxisInputCursor on the target, clamping
 * each value so it is at least 0.001.
 */
using UnityEngine;

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodeToolTip("Sets the movement and scroll sensitivity of a (UICamera) Axis Input Cursor component.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Sets Axis Input Cursor Sensitivity",
              "Sets the movement and scroll sensitivity of a (UICamera) Axis Input Cursor component.")]
public class uScriptAct_SetAxisInputCursorSensitivity : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(	[FriendlyName("Target", "The Target Game Object. It must contain a UICameraAxisInputCursor component.")] GameObject targetCursor,
					[DefaultValue(0.001f)][FriendlyName("Movement Sensitivity", "The movement sensitivity to be applied to the Target UICameraAxisInputCursor.")] float movementSensitivity,
					[DefaultValue(0.001f)][FriendlyName("Scroll Sensitivity", "The scroll sensitivity to be applied to the Target UICameraAxisInputCursor.")] float scrollingSensitivity)
	{
		// A null target or missing component leaves the cursor's current values untouched.
		if (targetCursor == null)
		{ return; }

		UICameraAxisInputCursor cursor = targetCursor.GetComponent<UICameraAxisInputCursor>();
		if (cursor == null)
		{ return; }

		// Mathf.Max enforces the floor: a requested 0.5 stays 0.5, while 0 or -5 becomes 0.001, so
		// sensitivity never drops to zero or turns negative.
		cursor.axisSensitivityMovement = Mathf.Max(0.001f, movementSensitivity);
		cursor.axisSensitivityScrolling = Mathf.Max(0.001f, scrollingSensitivity);
	}
}
