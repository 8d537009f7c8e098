/*
 * Toggles the playback direction of NGUI UITweeners on each target Game Object, optionally
 * including children and optionally limited to one tween group. A null or empty array returns at
 * once; null entries and objects without tweeners are skipped.
 */
using UnityEngine;

[NodeCopyright("Copyright 2017 by OblaDor LLC")]
[NodeToolTip("Used to toggle the playback direction of NGUI UITweeners.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Toggle UITweeners",
              "Used to toggle the playback direction of NGUI UITweeners.")]
public class uScriptAct_NGUI_ToggleUITweenersDirection : uScriptLogic
{
	public bool Out { get { return true; } }


	public void In([FriendlyName("Target", "The Target Game Object(s). They must contain a UITweener component(s).")] GameObject[] targetTweeners,
					[FriendlyName("Tween Group", "Optional value indicating that only tweeners in this tween group should be toggled. Tween Group must be greater than 0 to be valid.")][SocketState(false,false)] int tweenGroup,
					[FriendlyName("Toggle Child Tweeners", "Optional flag indicating that tweeners in child objects should also be toggled.")][SocketState(false,false)] bool findTweenersInChildren)
	{
		if (targetTweeners == null || targetTweeners.Length == 0)
		{ return; }

		for (int objIndex = 0; objIndex < targetTweeners.Length; objIndex++)
		{
			if (targetTweeners[objIndex] == null)
			{ continue; }

			// With true, tweeners on inactive children are gathered too; otherwise only the
			// object's own tweeners are used.
			UITweener[] tweeners = findTweenersInChildren ? targetTweeners[objIndex].GetComponentsInChildren<UITweener>(true) : targetTweeners[objIndex].GetComponents<UITweener>();
			if (tweeners.Length == 0)
			{ continue; }

			foreach (UITweener tweener in tweeners)
			{
				// A group of zero or less disables filtering; with group 2, a tweener in group 0
				// is skipped and one in group 2 is toggled.
				if (tweenGroup > 0 && tweener.tweenGroup != tweenGroup)
				{ continue; }

				tweener.Toggle();
			}
		}
	}
}
