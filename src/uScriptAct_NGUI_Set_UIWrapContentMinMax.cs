/*
 * Sets the minimum and maximum item indexes of a NGUI UIWrapContent on the target and can re-sort
 * its children afterwards. Nothing changes when the target is null or lacks the component.
 */
using UnityEngine;

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodeToolTip("Used to set the minimum and maximum indexes of a NGUI UIWrapContent.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Set Wrap Content Indexes",
              "Used to set the minimum and maximum indexes of a NGUI UIWrapContent.")]
public class uScriptAct_NGUI_Set_UIWrapContentMinMax : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In([FriendlyName("Target", "The Target Game Object. It must contain a UIWrapContent component.")] GameObject target,
        			[FriendlyName("Minimum", "The minimum index value to be assigned to the Target UIWrapContent.")] int min,
        			[FriendlyName("Maximum", "The maximum index value to be assigned to the Target UIWrapContent.")] int max,
        			[FriendlyName("Reset Positions", "Should Target UIWrapContent reset its child Game Objects' positions after the indexes have been updated?")][SocketState (false,false)] bool reset)
        			
	{
	    if (target == null)
		{ return; }
		UIWrapContent wrapContent = target.GetComponent<UIWrapContent>();
		if (wrapContent == null)
		   { return; }

		wrapContent.minIndex = min;
		wrapContent.maxIndex = max;

		// Sorting runs only after both indexes are stored, so it works with the new range; with
		// reset false the children keep their current positions.
		if (reset)
		   {
		   	wrapContent.SortBasedOnScrollMovement();
		   }
	}
}
