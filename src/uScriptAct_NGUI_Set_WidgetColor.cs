/*
 * Applies a color to the first UIWidget on the target Game Object, returning without change when
 * the target is null or has no UIWidget; the Color value is copied in as given, alpha included.
 */
using UnityEngine;

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodeToolTip("Used to to set a NGUI UIWidget's color property.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Set Widget Color",
              "Used to set a NGUI UIWidget's color property.")]
public class uScriptAct_NGUI_Set_WidgetColor : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public void In(	[FriendlyName("Target", "The Target Game Object. It must contain a UIWidget component.")] GameObject targetObj,
					[FriendlyName("Value", "The desired color to be applied to the Target UIWidget's color property.")] Color targetColor)
	{
		if (targetObj == null)
		{ return; }

		UIWidget widget = targetObj.GetComponent<UIWidget>();
		if (widget == null)
		{ return; }

		widget.color = targetColor;
	}
}
