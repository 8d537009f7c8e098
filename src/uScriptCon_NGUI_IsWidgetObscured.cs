/*
 * Decides whether an NGUI widget is hidden by projecting its centre to screen space and raycasting
 * there. A point that is off-screen, or whose raycast hits some other collider, counts as
 * obscured. True and False read the stored flag.
 */
using System;

using UnityEngine;

[NodePath("Conditions/NGUI Conditions")]
[FriendlyName("Is Widget Obscured?","Outputs true or false depending upon whether the Target Game Object is obscured by another object that is associated with a Collider (such as a UI Widget).")]
[NodeToolTip("Outputs true or false depending upon whether the Target Game Object is obscured by another object that is associated with a Collider (such as a UI Widget).")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptCon_NGUI_IsWidgetObscured : uScriptLogic
{
    public bool True { get { return (obscured); } }
    public bool False { get { return (!obscured); } }
    private bool obscured = false;

    public uScriptCon_NGUI_IsWidgetObscured()
    {
    }

    public void In([FriendlyName("Target", "The Target Game Object that should contain a UI Widget component and must have an associated Collider.")] GameObject target)
    {
        obscured = false;

        if (target == null)
        {
            return;
        }

        // Stays at the screen origin when no UI camera is found for the target's layer, so the
        // test below then raycasts at (0,0).
        Vector3 screenPos = Vector3.zero;
        UIWidget widget = target.GetComponent<UIWidget>();
        UICamera uiCamera = UICamera.FindCameraForLayer(target.layer);

        if (uiCamera != null && uiCamera.cachedCamera != null)
        {
            // Uses the widget's world centre when a UIWidget is present, and otherwise the
            // transform position.
            screenPos = uiCamera.cachedCamera.WorldToScreenPoint(widget == null ? target.transform.position : widget.worldCenter);
        }

        // Example: on a 1920 by 1080 screen, a point at x 2000 is outside and counts as obscured
        // without a raycast.
        if ((screenPos.x < 0) || (screenPos.y < 0) || (screenPos.x > Screen.width) || (screenPos.y > Screen.height))
        {
            obscured = true;
        }
        else
        {
            // A raycast that hits nothing leaves obscured false.
            if (UICamera.Raycast(screenPos) == false)
            {
                return;
            }

            if (UICamera.lastHit.collider == null || UICamera.lastHit.collider.gameObject == null)
            {
                return;
            }

            // This is an exact object match, so a collider on a child or parent of the target
            // still counts as obscured.
            obscured = (UICamera.lastHit.collider.gameObject != target);
        }
    }
}
