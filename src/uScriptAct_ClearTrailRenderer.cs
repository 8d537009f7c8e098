/*
 * A graph node that clears the mesh of a Trail Renderer on the Target Game Object, caching the
 * last object and its component so repeated calls on the same object skip GetComponent.
 */
using System;
using UnityEngine;

[FriendlyName("Clear Mesh", "Clears the mesh data of a Trail Renderer component on a Target Game Object.")]
[ NodePath( "Actions/Rendering/Trail Renderer" ) , NodeToolTip( "Clears the mesh data of a Trail Renderer component on a Target Game Object." ),NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptAct_ClearTrailRenderer : uScriptLogic
{
   /// <summary>
   /// Cache pair: cachedComp belongs to cachedObj, and both are written together.
   /// </summary>
   private GameObject cachedObj; 
   private TrailRenderer cachedComp; 

   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("Target" , "The Target Game Object that must contain a Trail Renderer component.")] UnityEngine.GameObject trailObject)
   {
      if( trailObject == null )
         return;

      TrailRenderer tr = trailObject == cachedObj ? cachedComp : trailObject.GetComponent<TrailRenderer>();
      if( tr != null )
      {
         // Updated only when a Trail Renderer was found, so an object without one never replaces
         // the cache.
         cachedObj = trailObject;
         cachedComp = tr;

         tr.Clear();
      }
   }
}
