/*
 * Gets the mesh from a MeshFilter on the target Game Object, reading either its shared mesh or its
 * per-object mesh according to the Shared flag, and outputs null if there is no target or no
 * filter.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodePath("Actions/Rendering")]
[FriendlyNameAttribute("Get Mesh Filter", "Gets the mesh (or shared mesh) property of a Mesh Filter component on a Target Game Object.")]
[NodeToolTip("Gets the mesh (or shared mesh) property of a Mesh Filter component on a Target Game Object.")] 
public class uScriptAct_GetMeshFilterMesh : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Mesh Filter component.")] GameObject meshObject, [FriendlyNameAttribute("Mesh", "The Mesh that is currently assigned to the Target Game Object's Mesh Filter.")] out Mesh mesh, [SocketState(false, false)][DefaultValue(true)][FriendlyNameAttribute("Shared", "Should the specified Mesh be retreived from the Mesh Filter's instanced mesh property or its shared Mesh property?")]
 bool shared)
   {
      // null is the result for a missing target, for a target without a MeshFilter, and for a
      // filter that has no mesh assigned.
      mesh = null;

      if (null == meshObject)
      {
         return;
      }

      // Only the target itself is searched; MeshFilters on child objects are not considered.
      MeshFilter meshFilter = meshObject.GetComponent<MeshFilter>();
      if (null != meshFilter)
      {
         // With shared set to true (the default), the asset's mesh is returned, and changing it
         // affects every object that uses that mesh.
         if (shared)
         {
            mesh = meshFilter.sharedMesh;
         }
         else
         {
            // In Unity, reading MeshFilter.mesh gives this filter its own mesh instance, so
            // changes touch only this object.
            mesh = meshFilter.mesh;
         }
      }
   }
}
