/*
 * Points a NGUI TweenTransform's from and to fields at the transforms of two other Game Objects.
 * All three objects are checked before any write, so if any is null, or the target has no
 * TweenTransform, neither field changes and a half-updated pair cannot result.
 */
using UnityEngine;

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodeToolTip("Used to set a NGUI Tween Transform component's tween targets.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Set Tween Transform Targets",
              "Used to set a NGUI Tween Transform component's tween targets.")]
public class uScriptAct_NGUI_Set_TweenTransformTargets : uScriptLogic
{
	public bool Out { get { return true; } }


	public void In([FriendlyName("Target", "The Target Game Object. It must contain a TweenTransform component.")] GameObject targetTween, 
					[FriendlyName("From Value", "The Game Object value to assign as the Target's UICenterOnChild component centering target.")] GameObject targetFrom,
					[FriendlyName("To Value", "The Game Object value to assign as the Target's UICenterOnChild component centering target.")] GameObject targetTo)
	{
		if (targetTween == null)
		{ return; }
		if (targetFrom == null)
		{ return; }
		if (targetTo == null)
		{ return; }

		TweenTransform tweenTransform = targetTween.GetComponent<TweenTransform>();
		if (tweenTransform == null)
		{ return; }

		// Transform references are stored rather than copied, so later movement of the from or to
		// objects affects the tween.
		tweenTransform.from = targetFrom.transform;
		tweenTransform.to = targetTo.transform;
	}
}
