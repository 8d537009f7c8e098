/*
 * Returns a UIWidget's drawing rectangle as a Vector4 of x, y, width and height, and its world
 * corner points. The corner output is an empty array rather than null when no widget is found.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to get the dimensions in screen and world space of a NGUI UIWidget.")]
[FriendlyName("Get Widget Dimensions", "Used to get the dimensions in screen and world space of a NGUI UIWidget.")] 
public class uScriptAct_NGUI_Get_UIWidgetDimensions : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Target", "The Target Game Object. It must contain a UIWidget component.")] GameObject targetWidget,
        [FriendlyName("Screen Dimensions", "The draw coordinates in screen space of the Target UIWidget.0 and 1 components are X and Y. 2 and 3 components are the width and height.")] out Vector4 screenDimensions,
        [FriendlyName("World Dimensions", "The world coordinates of the corner points of the Target UIWidget.Returns an array of vectors in counter clockwise order from the upper left.")] out Vector3[] worldDimensions)
    {
        // The zero vector stays as the screen result for a null target or a missing UIWidget.
        screenDimensions = Vector4.zero;
        worldDimensions = null;

        if (targetWidget != null)
        {
            UIWidget widgetComp = targetWidget.GetComponent<UIWidget>();
            if (widgetComp != null)
            {
                screenDimensions = widgetComp.drawingDimensions;
                worldDimensions = widgetComp.worldCorners;
            }
        }

        // Replaces a null corner result with a zero-length array so graph nodes that read the
        // array get a usable value.
        if (worldDimensions == null) { worldDimensions = new Vector3[0]; }
    }
}
