/*
 * Returns a UIWidget's design width and height as set in the inspector. Both are 0 when the target
 * is null or has no UIWidget.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to get the design (inspector) width and height of a NGUI UIWidget.")]
[FriendlyName("Get Widget Width & Height", "Used to get the design (inspector) width and height of a NGUI UIWidget.")] 
public class uScriptAct_NGUI_Get_UIWidgetWidthHeight : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Target", "The Target Game Object. It must contain a UIWidget component.")] GameObject targetWidget,
        [FriendlyName("Width", "The design (inspector) width of the Target UIWidget.")] out int width,
        [FriendlyName("Height", "The design (inspector) height of the Target UIWidget.")] out int height)
    {
        // Zero is also what a failed lookup returns, so a zero size can mean either a missing
        // widget or a real zero size.
        width = height = 0;

        if (targetWidget == null) { return;}

        UIWidget widgetComp = targetWidget.GetComponent<UIWidget>();
        if (widgetComp == null) { return;}

        // These are the widget's own width and height values, not the drawn screen-space size.
        width = widgetComp.width;
        height = widgetComp.height;
    }
}
