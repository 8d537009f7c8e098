/*
 * Writes delay, duration and playback style onto the first UITweener found on the target Game
 * Object, doing nothing when the target is null or has no UITweener.
 */
using UnityEngine;

[NodeCopyright("Copyright 2019 by OblaDor LLC")]
[NodeToolTip("Used to set a NGUI UITweeners's properties including duration, start delay and playback style.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Set UITweener Properties",
              "Used to set a NGUI UITweeners's properties including duration, start delay and playback style.")]
public class uScriptAct_NGUI_Set_UITweenerProperties : uScriptLogic
{
	public bool Out { get { return true; } }


	public void In([FriendlyName("Target", "The Target Game Object. It must contain a UITweener component.")] GameObject targetTween, 
					[FriendlyName("Delay", "The start delay to be assigned to the Target Game Object's UITweener component.")] float delay,
					[FriendlyName("Duration", "The playback duration to be assigned to the Target Game Object's UITweener component.")][DefaultValue(1.0f)] float duration,
					[FriendlyName("Style", "The playback style to be assigned to the Target Game Object's UITweener component.")] UITweener.Style style)
	{
		if (targetTween == null)
		{ return; }

		UITweener tween = targetTween.GetComponent<UITweener>();
		if (tween == null)
		{ return; }

		// All three values are written as given with no clamping, so a zero or negative delay or
		// duration reaches the tweener unchanged; only the default duration of 1 comes from the
		// node itself.
		tween.delay = delay;
		tween.duration = duration;
		tween.style = style;
	}
}
