/*
 * A graph node that renders a Camera once into a Render Texture and copies the pixels into a new
 * Texture2D. It saves both the camera's target texture and the globally active Render Texture,
 * swaps them for the render and the pixel read, and restores each afterwards so other rendering
 * keeps its previous state.
 */
using System;
using UnityEngine;


[FriendlyName("Force Render To Texture", "Triggers the Target Camera to immediately render into a Texture2D. Optionally specified a Render Texture as the Camera's Render Target.")]
[ NodePath( "Actions/Camera" ) , NodeToolTip( "Triggers the Target Camera to immediately render into a Texture2D. Optionally specified a Render Texture as the Camera's Render Target." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_CameraForceRenderToTexture2D : uScriptLogic
{
   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("Target" , "The Target Game Object that must contain a Camera component.")] GameObject cameraObject,
      [SocketState(false, false)]
      [FriendlyName("Render Texture" , "The optional Render Texture to be rendered to by the Target Camera.")] RenderTexture renderTex,
      [FriendlyName("Result Texture" , "The contents of the Camera's Render Target as a Texture2D after the rendering of the Target Camera.")] out Texture2D outputTex)
   {
      // The result stays null whenever the object, its Camera or a render target is missing.
      outputTex = null;

      if( cameraObject == null )
         return;

      Camera theCamera = cameraObject.GetComponent<Camera>();
      if( theCamera == null ) 
         return;
      
      RenderTexture prevCameraTex = theCamera.targetTexture;
      RenderTexture prevTex = RenderTexture.active;

      if( renderTex != null )
      {
         theCamera.targetTexture = renderTex;
      }

      // ReadPixels needs a Render Texture to read from, so with neither a supplied texture nor an
      // existing camera target the call ends before anything was changed.
      if( theCamera.targetTexture == null )
         return;

      theCamera.Render();

      // ReadPixels copies from the active Render Texture, so the rendered one is made active
      // first.
      RenderTexture.active = theCamera.targetTexture;

      // The size follows the camera's pixel rectangle while the rendered texture is still its target,
      // so it matches what ReadPixels reads. For example, a 256×256 Render Texture gives a 256×256
      // texture with no mipmaps.
      outputTex = new Texture2D( Mathf.RoundToInt( theCamera.pixelWidth ), Mathf.RoundToInt( theCamera.pixelHeight ), TextureFormat.ARGB32 , false );
      // The camera's target can be restored before reading, because reading goes through
      // RenderTexture.active, which still points at the rendered texture.
      theCamera.targetTexture = prevCameraTex;

      outputTex.ReadPixels( new Rect(0, 0, outputTex.width, outputTex.height) , 0 , 0 , false );
      // Apply uploads the read pixels; false skips mipmap updates, matching a texture created
      // without mipmaps.
      outputTex.Apply( false );

      // The previously active Render Texture is restored last, after ReadPixels and Apply have
      // used the rendered one.
      RenderTexture.active = prevTex;
   }
}
