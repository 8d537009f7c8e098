/*
 * Assigns a new height to the first UIWidget on the target Game Object; the integer goes straight
 * to the widget's height property, and a null target or missing widget makes the call a no-op.
 */
using UnityEngine;

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodeToolTip("Used to set the design (inspector) height of a NGUI UIWidget.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Set Widget Height",
              "Used to set the design (inspector) height of a NGUI UIWidget.")]
public class uScriptAct_NGUI_Set_UIWidgetHeight : uScriptLogic
{
	public bool Out { get { return true; } }


	public void In([FriendlyName("Target", "The Target Game Object. It must contain a UIWidget component.")] GameObject targetWidget,
					[FriendlyName("Height", "The value to set to the design (inspector) height of the Target UIWidget.")] int height)
	{
		if (targetWidget == null)
		{ return; }

		UIWidget widget = targetWidget.GetComponent<UIWidget>();
		if (widget == null)
		{ return; }

		widget.height = height;
	}
}
