/*
 * Splits a NavMeshHit value into its five fields as separate outputs. The hit arrives by value, so
 * there is no null case and no early return; when its hit flag is false the other fields are still
 * passed through as the struct holds them.
 */
using UnityEngine;
using UnityEngine.AI;

[NodeCopyright("Copyright 2017 by OblaDor LLC")]
[NodeToolTip("Gets the properties of a NavMeshHit structure.")]
[NodePath("Actions/Navigation")]

[FriendlyName("Get NavMeshHit Properties",
              "Gets the properties of a NavMeshHit structure.")]
public class uScriptAct_GetNavMeshHitProperties : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In([FriendlyName("NavMeshHit", "The input NavMeshHit to get the properties of.")] NavMeshHit navMeshHit,
					[FriendlyName("Distance", "Distance to the point of hit.")] out float distance,
					[FriendlyName("Hit", "Flag set when hit.")] out bool hit,
					[FriendlyName("Mask", "Mask specifying NavMeshLayers at point of hit.")] out int mask,
					[FriendlyName("Normal", "Normal at the point of hit.")] out Vector3 normal,
					[FriendlyName("Position", "Position of hit.")] out Vector3 position)
	{
		distance = navMeshHit.distance;
		hit = navMeshHit.hit;
		mask = navMeshHit.mask;
		normal = navMeshHit.normal;
		position = navMeshHit.position;
	}
}
