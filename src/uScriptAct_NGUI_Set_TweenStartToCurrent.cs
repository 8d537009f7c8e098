/*
 * Makes a NGUI UITweener's start value equal to its current value by calling
 * SetStartToCurrentValue on the first UITweener found on the target; a null target or no tweener
 * leaves everything unchanged.
 */
using UnityEngine;

[NodeCopyright("Copyright 2016 by OblaDor LLC")]
[NodeToolTip("Used to set a NGUI Tweener's starting value to its current value.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Set Tween Start to Current",
              "Used to set a NGUI Tweener's starting value to its current value.")]
public class uScriptAct_NGUI_Set_TweenStartToCurrent : uScriptLogic
{
	public bool Out { get { return true; } }


	public void In([FriendlyName("Target", "The Target Game Object. It must contain a UITweener component.")] GameObject targetTween)
	{
		if (targetTween == null)
		{ return; }

		UITweener tweener = targetTween.GetComponent<UITweener>();
		if (tweener == null)
		{ return; }

		tweener.SetStartToCurrentValue();
	}
}
