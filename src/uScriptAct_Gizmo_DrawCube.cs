/*
 * Declares a graph node for editor-only gizmo cubes, with separate add and remove inputs. Each
 * input takes a center, a size, start and end colors, a wireframe flag, a lifetime and an optional
 * owner. AddDrawCall, RemoveDrawCall, SetParent and OnDisable all have empty bodies, and Out is
 * always true, so in this code the node only passes flow through. The parameter lists and their
 * attributes define what the node exposes.
 */
using UnityEngine;

[FriendlyName("Draw Cube", "Draws an editor scene view only cube for visual debugging.")]
[NodeCopyright("Copyright 2016 by Bluepeak Studio")]
[NodePath("Actions/Editor Only/Gizmos")]
[NodeToolTip("Draws an editor scene view only cube for visual debugging.")]
public class uScriptAct_Gizmo_DrawCube : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Center, Size and Color carry no SocketState attribute, while Color Final, Wireframe,
	/// Lifetime and Owner are marked SocketState(false, false).
	/// </summary>
	[FriendlyName("Add Draw Call")]
	public void AddDrawCall
	(
		[FriendlyName("Center", "The center point of the gizmo in world space.")]
		Vector3 Center,
		[FriendlyName("Size", "The size of the gizmo for each axis.")]
		Vector3 Size,
		[FriendlyName("Color", "The color to be applied to the gizmo.")]
		Color GizmoColor,
		[FriendlyName("Color Final", "If a lifetime is defined for this gizmo draw call then the actual gizmo color will interpolate from Color to this color by the end of its life."), SocketState(false, false)]
		Color GizmoColorEndOfLife,
		[FriendlyName("Wireframe", "Should the gizmo be drawn in wireframe mode."), SocketState(false, false)]
		bool Wireframe,
		[FriendlyName("Lifetime", "The amount of time for which the gizmo will be displayed. 0 for unlimited."), SocketState(false, false)]
		float Lifetime,
		[FriendlyName("Owner", "An optional owner Game Object for the gizmo. If specified it will act as the local space origin for the gizmo."), SocketState(false, false)]
		GameObject Owner
	)
	{
	}

	/// <summary>
	/// Takes the same seven parameters in the same order as AddDrawCall; only the Owner description
	/// differs, naming the graph's owner as the fallback.
	/// </summary>
	[FriendlyName("Remove Draw Call")]
	public void RemoveDrawCall
	(
		[FriendlyName("Center", "The center point of the gizmo in world space.")]
		Vector3 Center,
		[FriendlyName("Size", "The size of the gizmo for each axis.")]
		Vector3 Size,
		[FriendlyName("Color", "The color to be applied to the gizmo.")]
		Color GizmoColor,
		[FriendlyName("Color Final", "If a lifetime is defined for this gizmo draw call then the actual gizmo color will interpolate from Color to this color by the end of its life."), SocketState(false, false)]
		Color GizmoColorEndOfLife,
		[FriendlyName("Wireframe", "Should the gizmo be drawn in wireframe mode."), SocketState(false, false)]
		bool Wireframe,
		[FriendlyName("Lifetime", "The amount of time for which the gizmo will be displayed. 0 for unlimited."), SocketState(false, false)]
		float Lifetime,
		[FriendlyName("Owner", "An optional owner Game Object for the gizmo. If specified it will act as the local space origin for the gizmo. Otherwise the graph's owner will be used."), SocketState(false, false)]
		GameObject Owner
	)
	{
	}

	/// <summary>
	/// Overrides the base parent hook with an empty body, so the parent GameObject is not stored by
	/// this class.
	/// </summary>
	public override void SetParent(GameObject parent)
	{
	}

	/// <summary>
	/// Has no body; the class holds no fields, so there is no state to clear.
	/// </summary>
	public void OnDisable()
	{
	}
}
