/*
 * A graph node that makes the Camera on the Target Game Object render once, optionally into a
 * given Render Texture, then puts the camera's previous target texture back so its normal
 * rendering is unaffected.
 */
using System;
using UnityEngine;


[FriendlyName("Force Render", "Triggers the Target Camera to immediately render. Optionally specified a Render Texture for the Target Camera's Render Target.")]
[ NodePath( "Actions/Camera" ) , NodeToolTip( "Triggers the Target Camera to immediately render. Optionally specified a Render Texture for the Target Camera's Render Target." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_CameraForceRender : uScriptLogic
{
   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("Target" , "The Target Game Object that must contain a Camera component.")] UnityEngine.GameObject cameraObject,
      [SocketState(false, false)]
      [FriendlyName("Render Texture" , "The optional Render Texture to be rendered to by the Target Camera.")] UnityEngine.RenderTexture renderTex)
   {
      if( cameraObject == null )
         return;

      Camera theCamera = cameraObject.GetComponent<Camera>();
      // A missing Camera component ends the call silently, with nothing rendered.
      if( theCamera == null )
         return;

      RenderTexture prevTex = theCamera.targetTexture;

      // A null Render Texture keeps the camera's current target, so Render draws to whatever it
      // already uses.
      if( renderTex != null )
      {
         theCamera.targetTexture = renderTex;
      }

      theCamera.Render();

      // Restored after rendering so the supplied texture is the target for this one render only.
      theCamera.targetTexture = prevTex;
   }
}
