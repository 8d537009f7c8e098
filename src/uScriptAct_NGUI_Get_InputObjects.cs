/*
 * Reads NGUI's current hover, selected and pressed objects from UICamera's static state. The touch
 * output reports no object when nothing is pressed or when the pressed object is UICamera's
 * fallThrough object.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2013 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Returns NGUI's current hover, selection and touch target Game Objects. If multi-touch is enabled then the objects will pertain to the touch event for which input events were most recently broadcast.")]
[FriendlyName("Get Input Objects", "Returns NGUI's current hover, selection and touch target Game Objects. If multi-touch is enabled then the objects will pertain to the touch event for which input events were most recently broadcast.")] 
public class uScriptAct_NGUI_Get_InputObjects : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Hover Object", "NGUI's current Hover target Game Object.")] out GameObject hoverObject,
        [FriendlyName("Selected Object", "NGUI's current Selected target Game Object.")] out GameObject selectionObject,
        [FriendlyName("Touch Object", "NGUI's current Touch (or click) target Game Object.")] out GameObject touchObject)
    {
        hoverObject = UICamera.hoveredObject;
        selectionObject = UICamera.selectedObject;
        // Reading pressed is guarded by the null check on currentTouch. A press that equals
        // fallThrough is reported as null, so only real press targets come through.
        touchObject = ((UICamera.currentTouch != null) && (UICamera.currentTouch.pressed != UICamera.fallThrough)) ? UICamera.currentTouch.pressed : null;
    }
}
