/*
 * Returns the local-space bounds of a Mesh, or a default Bounds when no mesh is given.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2017 by OblaDor LLC")]
[NodePath("Actions/Rendering")]
[FriendlyNameAttribute("Get Mesh Bounds", "Gets the bounds of a Mesh Object in local space.")]
[NodeToolTip("Gets the bounds of a Mesh Object in local space.")] 
public class uScriptAct_GetMeshBounds : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target", "The Target Mesh object from which bounds will be retrieved.")] Mesh meshObject, [FriendlyNameAttribute("Bounds", "The bounds of the Target Mesh object in local space.")] out Bounds bounds)
   {
      // Bounds is a struct, so assigning it copies the value and the static default cannot be
      // changed through the output.
      bounds = nullBounds;

      if (null == meshObject)
      {
         return;
      }

      bounds = meshObject.bounds;
   }

   /// <summary>
   /// A default Bounds with zero center and zero size, used as the result for a null mesh.
   /// </summary>
   private static Bounds nullBounds = new Bounds();
}
