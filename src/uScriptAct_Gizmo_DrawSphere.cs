/*
 * Declares a sphere gizmo node with Add Draw Call and Remove Draw Call inputs. Both inputs take
 * the same parameter list: center, radius, start color, end color, wireframe flag, lifetime and
 * owner. Every method body shown here is empty, including SetParent and OnDisable, so firing
 * either input only continues to Out. Because Out always returns true, the graph carries on
 * regardless of the parameter values passed.
 */
using UnityEngine;

[NodeToolTip("Draws an editor scene view only sphere for visual debugging.")]
[NodePath("Actions/Editor Only/Gizmos")]
[FriendlyName("Draw Sphere", "Draws an editor scene view only sphere for visual debugging.")]
[NodeCopyright("Copyright 2016 by OblaDor LLC")]
public class uScriptAct_Gizmo_DrawSphere : uScriptLogic
{


   public bool Out { get{ return true; } }

   /// <summary>
   /// Color Final, Wireframe, Lifetime and Owner carry SocketState(false, false), while Center,
   /// Radius and Color do not.
   /// </summary>
   [FriendlyName("Add Draw Call")]
   public void AddDrawCall ( [FriendlyName("Center", "The center point of the gizmo in world space.")] Vector3 Center, [FriendlyName("Radius", "The radius of the gizmo from the Center point.")] float Radius, [FriendlyName("Color", "The color to be applied to the gizmo.")] Color GizmoColor, [FriendlyName("Color Final", "If a lifetime is defined for this gizmo draw call then the actual gizmo color will interpolate from Color to this color by the end of its life.")] [SocketState(false, false)] Color GizmoColorEndOfLife, [FriendlyName("Wireframe", "Should the gizmo be drawn in wireframe mode.")] [SocketState(false, false)] bool Wireframe, [FriendlyName("Lifetime", "The amount of time for which the gizmo will be displayed. 0 for unlimited.")] [SocketState(false, false)] float Lifetime, [FriendlyName("Owner", "An optional owner Game Object for the gizmo. If specified it will act as the local space origin for the gizmo.")] [SocketState(false, false)] GameObject Owner )
   {
		
   }
   
   /// <summary>
   /// Takes exactly the same parameters as Add Draw Call, so a graph can wire the same values into
   /// both inputs.
   /// </summary>
   [FriendlyName("Remove Draw Call")]
   public void RemoveDrawCall ( [FriendlyName("Center", "The center point of the gizmo in world space.")] Vector3 Center, [FriendlyName("Radius", "The radius of the gizmo from the Center point.")] float Radius, [FriendlyName("Color", "The color to be applied to the gizmo.")] Color GizmoColor, [FriendlyName("Color Final", "If a lifetime is defined for this gizmo draw call then the actual gizmo color will interpolate from Color to this color by the end of its life.")] [SocketState(false, false)] Color GizmoColorEndOfLife, [FriendlyName("Wireframe", "Should the gizmo be drawn in wireframe mode.")] [SocketState(false, false)] bool Wireframe, [FriendlyName("Lifetime", "The amount of time for which the gizmo will be displayed. 0 for unlimited.")] [SocketState(false, false)] float Lifetime, [FriendlyName("Owner", "An optional owner Game Object for the gizmo. If specified it will act as the local space origin for the gizmo.")] [SocketState(false, false)] GameObject Owner )
   {
		
   }

	/// <summary>
	/// Overrides the base SetParent without storing the parent, unlike the memory stream node
	/// further on, which keeps it as a fallback target.
	/// </summary>
	public override void SetParent(GameObject parent)
   {
		
   }
	
   /// <summary>
   /// Holds no state, so there is nothing to reset when the node is disabled.
   /// </summary>
   public void OnDisable()
   {
		
   }


}
