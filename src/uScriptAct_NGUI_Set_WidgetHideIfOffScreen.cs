/*
 * Sets the hideIfOffScreen flag of every UIWidget found in each target Game Object and its
 * children to one shared state value, which defaults to true.
 */
using UnityEngine;

[NodeCopyright("Copyright 2013 by OblaDor LLC")]
[NodeToolTip("Used to set 'hide if off screen' flag of NGUI UIWidgets.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Set Widget Hide If Off Screen",
              "Used to set 'hide if off screen' flag of NGUI UIWidgets.")]
public class uScriptAct_NGUI_Set_WidgetHideIfOffScreen : uScriptLogic
{
	public bool Out { get { return true; } }


	public void In([FriendlyName("Target(s)", "The Target Game Object(s). They must contain a UIWidget component (or a component that derives from it).")] GameObject[] targetWidgets,
					[DefaultValue(true)][FriendlyName("State", "The state of the Target UIWidget(s) 'hide if off screen' flag.")] bool state)
	{
		if (targetWidgets == null)
		{ return; }

		// Null entries are skipped rather than ending the loop, so one missing object does not
		// stop later targets in the array from being updated.
		for (int objIndex=0; objIndex < targetWidgets.Length; objIndex++)
		{
			if (targetWidgets[objIndex] == null)
			{ continue; }

			// Inactive children are not searched.
			UIWidget[] widgets = targetWidgets[objIndex].GetComponentsInChildren<UIWidget>();
			if (widgets == null || widgets.Length == 0)
			{ continue; }

			for (int widgetIndex = 0; widgetIndex < widgets.Length; widgetIndex++)
			{
				UIWidget widget = widgets[widgetIndex];
				widget.hideIfOffScreen = state;
			}
		}
	}
}
