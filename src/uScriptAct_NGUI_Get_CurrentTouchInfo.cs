/*
 * Copies NGUI's current touch state into graph outputs: position, per-frame delta, total delta and
 * touch id. When UICamera has no current touch, the vectors are zero and the id is -100.
 */
using UnityEngine;

[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2013 by Example Studio")]
[NodeToolTip("Returns info from NGUI's current touch event. If multi-touch is enabled then the info will pertain to the touch event for which input events were most recently broadcast.")]
[FriendlyName("Get Touch Info", "Returns info from NGUI's current touch event. If multi-touch is enabled then the info will pertain to the touch event for which input events were most recently broadcast.")] 
public class uScriptAct_NGUI_Get_CurrentTouchInfo : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Touch Position", "The current screen position of the current touch event.")] out Vector2 position,
        [FriendlyName("Frame Delta", "The screen positional delta from the previous frame for the current touch event.")] out Vector2 frameDelta,
        [FriendlyName("Total Delta", "The total screen positional delta from the initial position for the current touch event.")] out Vector2 totalDelta,
        [FriendlyName("Touch Id", "The id of the touch to which this info pertains. Touch ids are sequential.Mouse Id is '-1' for left, '-2' for right mouse button, '-3' for middle.")][SocketState(false, false)] out int touchId)
    {
        // UICamera.currentTouch is only set while NGUI is processing a touch, so the other branch
        // covers calls made outside an input event.
        if (UICamera.currentTouch != null)
        {
            position = UICamera.currentTouch.pos;
            frameDelta = UICamera.currentTouch.delta;
            totalDelta = UICamera.currentTouch.totalDelta;
            touchId = UICamera.currentTouchID;
        }
        else
        {
            position = frameDelta = totalDelta = Vector2.zero;
            // -100 differs from the mouse ids -1, -2 and -3 and from sequential touch ids, so
            // graphs can test for it to detect the no-touch case.
            touchId = -100;
        }
    }
}
