/*
 * Reads pixelSizeAdjustment and activeHeight from an NGUI UIRoot chosen for the target object. It
 * checks the target itself first. With exactly one UIRoot in the scene list, that root is used
 * even if it is not an ancestor; with more than one, the target's parents are searched. With no
 * root found, the outputs keep 1 and the current screen height.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2013 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Returns the pixel size adjustment from an NGUI UIRoot. If the Target Game Object is does not contain a UIRoot then this action will check its parent objects.")]
[FriendlyName("Get Pixel Size Adjustment", "Returns the pixel size adjustment from an NGUI UIRoot. If the Target Game Object is does not contain a UIRoot then this action will check its parent objects.")] 
public class uScriptAct_NGUI_Get_PixelSizeAdjustment : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Target", "The Target Game Object that should contain a NGUI UIRoot componet. If it does not contain a UIRoot then its parent objects will be searched.")] GameObject targetObject,
        [FriendlyName("Size Adjustment", "The pixel size adjustment for the Target UIRoot.")] out float pixelSizeAdjustment,
        [FriendlyName("Active Height", "The active screen height for the Target UIRoot after size restrictions have been applied.")][SocketState(false, false)] out float activeHeight)
    {
        // These defaults are what a null target or a missing UIRoot returns: a size adjustment of
        // 1 and the raw Screen.height.
        pixelSizeAdjustment = 1f;
        activeHeight = (float)Screen.height;

        if (targetObject == null) { return; }

        UIRoot uiRoot = targetObject.GetComponent<UIRoot>();

        if (uiRoot == null)
        {
            // A single registered root is taken as the answer without checking the hierarchy. An
            // empty list leaves uiRoot null and keeps the defaults.
            if (UIRoot.list.Count == 1)
            {
                uiRoot = UIRoot.list[0];
            }
            else if (UIRoot.list.Count > 1)
            {
                // Only with several roots does the parent chain decide which one applies.
                uiRoot = NGUITools.FindInParents<UIRoot>(targetObject);
            }
        }

        if (uiRoot == null) { return; }

        pixelSizeAdjustment = uiRoot.pixelSizeAdjustment;
        activeHeight = (float)uiRoot.activeHeight;
    }
}
