/*
 * Declares four graph entry points, OnHover, OnPress, OnClick and OnDoubleClick, that match NGUI's
 * input event names. Each takes a target object and a state flag. Out is always true, so flow
 * continues after whichever entry point was fired.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2018 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Artificially triggers NGUI input events if TEST_AUTOMATION is defined.")]
[FriendlyName("Fake Input Event", "Artificially triggers NGUI input events if TEST_AUTOMATION is defined.")] 
public class uScriptAct_NGUI_FakeInputEvents : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    /// <summary>
    /// State is the flag an input event carries, such as pressed or hovered.
    /// </summary>
    public void OnHover(
        [FriendlyName("Target", "The Target Game Object at which input events will be targeted.")] GameObject targetObj,
        [FriendlyName("State", "The state flag provided with the input event if one is applicable.")] bool state)
    {
    }

    public void OnPress(
        [FriendlyName("Target", "The Target Game Object at which input events will be targeted.")] GameObject targetObj,
        [FriendlyName("State", "The state flag provided with the input event if one is applicable.")] bool state)
    {
    }

    public void OnClick(
        [FriendlyName("Target", "The Target Game Object at which input events will be targeted.")] GameObject targetObj,
        [FriendlyName("State", "The state flag provided with the input event if one is applicable.")] bool state)
    {
    }

    public void OnDoubleClick(
        [FriendlyName("Target", "The Target Game Object at which input events will be targeted.")] GameObject targetObj,
        [FriendlyName("State", "The state flag provided with the input event if one is applicable.")] bool state)
    {
    }
}
