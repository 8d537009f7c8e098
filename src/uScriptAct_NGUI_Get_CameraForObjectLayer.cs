/*
 * Finds the NGUI UICamera that handles the target object's layer and returns its game object,
 * Transform and Camera component. All three outputs start null, so a null target or a layer with
 * no UICamera returns nulls rather than failing.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2013 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to get the NGUI UICamera object associated with a Target Game Object's layer.")]
[FriendlyName("Get Camera For Object Layer", "Used to get the NGUI UICamera object associated with a Target Game Object's layer.")] 
public class uScriptAct_NGUI_Get_CameraForObjectLayer : uScriptLogic
{
	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Target", "The Target Game Object. Its layer will be used to find a camera.")] GameObject target,
        [FriendlyName("Camera", "The camera associated with the Target Game Object's layer.")] out GameObject cameraObj,
        [FriendlyName("Camera Transform", "The Transform of Game Object containing the camera associated with the Target Game Object's layer.")][SocketState(false, false)] out Transform cameraTransform,
        [FriendlyName("Camera Component", "The Camera component associated with the Target Game Object's layer.")][SocketState(false, false)] out Camera cameraComp)
    {
        cameraObj = null;

        cameraTransform = null;
        cameraComp = null;

        if (target == null) { return; }

        // The search is keyed only by the target's layer number, not by its place in the
        // hierarchy.
        UICamera uicam = UICamera.FindCameraForLayer(target.layer);
        if (uicam == null) { return; }

        cameraObj = uicam.gameObject;
        cameraTransform = uicam.transform;
        // Uses the UICamera's cachedCamera property rather than a separate GetComponent lookup.
        cameraComp = uicam.cachedCamera;
    }
}
