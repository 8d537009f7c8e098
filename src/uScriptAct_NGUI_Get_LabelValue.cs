/*
 * Returns the text of a UILabel on the target object, or an empty string when the target is null
 * or has no UILabel.
 */
using System;
using UnityEngine;

[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Used to get a NGUI UILabel's string value.")]
[FriendlyName("Get Label Value", "Used to get a NGUI UILabel's string value.")] 
public class uScriptAct_NGUI_Get_LabelValue : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Target", "The Target Game Object. It must contain a UILabel component.")] GameObject targetLabel,
        [FriendlyName("Value", "The value of the Target UILabel's text property.")] out string targetValue)
    {
        // Set before the early returns so the output is never left unassigned and is empty rather
        // than null on failure.
        targetValue = string.Empty;

        if (targetLabel == null) { return; }

        UILabel labelComp = targetLabel.GetComponent<UILabel>();
        if (labelComp == null) { return; }

        targetValue = labelComp.text;
    }
}
