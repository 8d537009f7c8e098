/*
 * Returns a UIScrollView's currentMomentum vector and its length. Both outputs are zero when the
 * target is null or has no UIScrollView.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to get current momentum of a NGUI UIScroll View.")]
[FriendlyName("Get Scroll View Momentum", "Used to get current momentum of a NGUI UIScroll View.")] 
public class uScriptAct_NGUI_Get_UIScrollViewMomentum : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Target", "The Target Game Object. It must contain a UIScrollView component.")] GameObject targetView,
        [FriendlyName("Momentum", "The current momentum the Target UIScroll View.")] out Vector3 momentum,
        [FriendlyName("Momentum Magnitude", "The magnitude of the current momentum Vector3 for the Target UIScroll View.")][SocketState(false, false)] out float momentumMag)
    {
        // Defaults are set before the early returns so the outputs are always assigned.
        momentum = Vector3.zero;
        momentumMag = 0f;

        if (targetView == null) { return; }

        UIScrollView scrollView = targetView.GetComponent<UIScrollView>();
        if (scrollView == null) { return; }

        momentum = scrollView.currentMomentum;

        // The magnitude is derived here from the returned vector, so it is zero exactly when the
        // momentum is zero.
        momentumMag = momentum.magnitude;
    }
}
