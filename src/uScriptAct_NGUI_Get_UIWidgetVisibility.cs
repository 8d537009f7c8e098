/*
 * Reports a UIWidget's isVisible flag, and false when the target is null or has no UIWidget.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to get the visibility state of a NGUI UIWidget.")]
[FriendlyName("Get Widget Visibility", "Used to get the visibility state of a NGUI UIWidget")] 
public class uScriptAct_NGUI_Get_UIWidgetVisibility : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Target", "The Target Game Object. It must contain a UIWidget component.")] GameObject targetWidget,
        [FriendlyName("Visible", "The visibility state of the Target UIWidget.")] out bool visible)
    {
        // Starting at false means a failed lookup reads the same as an invisible widget.
        visible = false;

        if (targetWidget == null) { return; }

        UIWidget widgetComp = targetWidget.GetComponent<UIWidget>();
        if (widgetComp == null) { return; }

        visible = widgetComp.isVisible;
    }
}
