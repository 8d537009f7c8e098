/*
 * Looks up the object a UIKeyNavigation component on the target would move to in one of four
 * directions. Each of GetLeft, GetRight, GetUp and GetDown writes the result to Navigation Target.
 * Each also stores whether a result was found in the shared hasTarget field, which HasTarget and
 * NoTarget report. The two sockets therefore describe only the most recent call.
 */
using System;
using UnityEngine;

[FriendlyName("Get Navigation Targets", "Get the navigation target Game Object in a given direction for a NGUI Key Navigation component.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Get the navigation target Game Object in a given direction for a NGUI Key Navigation component.")]
public class uScriptAct_NGUI_GetKeyNavigationTargetObject : uScriptLogic
{
    /// <summary>
    /// Shared by all four direction methods and overwritten on every call; it starts false, so
    /// NoTarget is true before any call.
    /// </summary>
    private bool hasTarget = false;

	public bool Out
	{
		get {
            return true;
		}
    }

    [FriendlyName("Has Target")]
    public bool HasTarget
    {
        get
        {
            return hasTarget;
        }
    }

    [FriendlyName("No Target")]
    public bool NoTarget
    {
        get
        {
            // Always the opposite of HasTarget, so exactly one of the two sockets is true after
            // any call.
            return !hasTarget;
        }
    }

    [FriendlyName("Get Left")]
    public void GetLeft(
        [FriendlyName("Target", "The target Game Object that must contain a UI Key Navigation component.")] GameObject target,
        [FriendlyName("Navigation Target", "The Game Object target that results from this navigation applied to the Target Game Object.")] out GameObject navTarget)
    {
        // Cleared first, so a null Target or a missing UIKeyNavigation yields null and sets
        // HasTarget false.
        navTarget = null;

        if (target != null)
        {
            UIKeyNavigation navComp = target.GetComponent<UIKeyNavigation>();

            if (navComp != null)
            {
                navTarget = navComp.GetLeft();
            }
        }

        // The flag follows the returned object: a component that yields null still counts as No
        // Target.
        hasTarget = navTarget != null;
    }

    [FriendlyName("Get Right")]
    public void GetRight(
        [FriendlyName("Target", "The target Game Object that must contain a UI Key Navigation component.")] GameObject target,
        [FriendlyName("Navigation Target", "The Game Object target that results from this navigation applied to the Target Game Object.")] out GameObject navTarget)
    {
        // Cleared first, so a null Target or a missing component yields null and NoTarget.
        navTarget = null;

        if (target != null)
        {
            UIKeyNavigation navComp = target.GetComponent<UIKeyNavigation>();

            if (navComp != null)
            {
                navTarget = navComp.GetRight();
            }
        }

        // Records the outcome of this call for the HasTarget and NoTarget sockets.
        hasTarget = navTarget != null;
    }

    [FriendlyName("Get Up")]
    public void GetUp(
        [FriendlyName("Target", "The target Game Object that must contain a UI Key Navigation component.")] GameObject target,
        [FriendlyName("Navigation Target", "The Game Object target that results from this navigation applied to the Target Game Object.")] out GameObject navTarget)
    {
        // Cleared first, so a null Target or a missing component yields null and NoTarget.
        navTarget = null;

        if (target != null)
        {
            UIKeyNavigation navComp = target.GetComponent<UIKeyNavigation>();

            if (navComp != null)
            {
                navTarget = navComp.GetUp();
            }
        }

        // Records the outcome of this call for the HasTarget and NoTarget sockets.
        hasTarget = navTarget != null;
    }

    [FriendlyName("Get Down")]
    public void GetDown(
        [FriendlyName("Target", "The target Game Object that must contain a UI Key Navigation component.")] GameObject target,
        [FriendlyName("Navigation Target", "The Game Object target that results from this navigation applied to the Target Game Object.")] out GameObject navTarget)
    {
        // Cleared first, so a null Target or a missing component yields null and NoTarget.
        navTarget = null;

        if (target != null)
        {
            UIKeyNavigation navComp = target.GetComponent<UIKeyNavigation>();

            if (navComp != null)
            {
                navTarget = navComp.GetDown();
            }
        }

        // Records the outcome of this call for the HasTarget and NoTarget sockets.
        hasTarget = navTarget != null;
    }
}
