/*
 * Calls MarkAsChanged on every UIWidget in each target Game Object and its children, skipping null
 * array entries and objects without widgets; a null array returns at once.
 */
using UnityEngine;

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodeToolTip("Used to mark NGUI UIWidgets has having changed.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Set Widget Has Changed",
              "Used to mark NGUI UIWidgets has having changed.")]
public class uScriptAct_NGUI_Set_WidgetHasChanged : uScriptLogic
{
	public bool Out { get { return true; } }


	public void In([FriendlyName("Target(s)", "The Target Game Object(s). They must contain a UIWidget component (or a component that derives from it).")] GameObject[] targetWidgets)
	{
		if (targetWidgets == null)
		{ return; }

		for (int objIndex=0; objIndex < targetWidgets.Length; objIndex++)
		{
			if (targetWidgets[objIndex] == null)
			{ continue; }

			// GetComponentsInChildren includes the object itself and by default skips inactive
			// children, so widgets under inactive objects are not marked.
			UIWidget[] widgets = targetWidgets[objIndex].GetComponentsInChildren<UIWidget>();
			if (widgets == null || widgets.Length == 0)
			{ continue; }

			for (int widgetIndex = 0; widgetIndex < widgets.Length; widgetIndex++)
			{
				UIWidget widget = widgets[widgetIndex];
				widget.MarkAsChanged();
			}
		}
	}
}
