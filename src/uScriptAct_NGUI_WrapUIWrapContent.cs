/*
 * Runs the wrapping pass of a NGUI UIWrapContent on the target, optionally forcing its first-time
 * flag on for that one pass.
 */
using UnityEngine;

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodeToolTip("Used to trigger the wrapping behavior of a NGUI UIWrapContent.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Wrap UIWrap Content",
              "Used to trigger the wrapping behavior of a NGUI UIWrapContent.")]
public class uScriptAct_NGUI_WrapUIWrapContent : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In([FriendlyName("Target", "The Target Game Object. It must contain a UIWrapContent component.")] GameObject target, 
					[FriendlyName("Force Init", "Indicates that initialization events should be triggered for all items in the current scroll range.")] bool firstTime)
	{
	    if (target == null)
		{ return; }

		UIWrapContent wrapContent = target.GetComponent<UIWrapContent>();
		if (wrapContent == null)
		   { return; }

		// The flag is raised only when requested, but is cleared after WrapContent in every case,
		// so the field is always false once In finishes.
		if (firstTime == true)
		   {
		    wrapContent.mFirstTime = firstTime;
		   }

		wrapContent.WrapContent();
		wrapContent.mFirstTime = false;
	}
}
