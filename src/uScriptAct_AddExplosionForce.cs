/*
 * Applies Rigidbody.AddExplosionForce to a target GameObject from the graph and passes every
 * parameter through unchanged. A null target or one without a Rigidbody makes the call do nothing,
 * with no warning, and Out still reports true.
 */
using UnityEngine;
using System;

[NodeToolTip("Applies an Explosion Force to the specified Game Object.")]
[FriendlyName("Add Explosion Force", "Applies an Explosion Force to the specified Game Object. Target must have a Rigidbody Component in order to recieve a force.")]
[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Physics")]
public class uScriptAct_AddExplosionForce : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}
	public void In([FriendlyName("Target", "Game Object that will receive the Explosion Force.") ]GameObject Target,
		[FriendlyName("Force", "The magnitude of the Explosion Force to be applied to the Target Game Object\'s Rigidbody.") ]float Force,
		[FriendlyName("Position", "The location of the center of the Explosion Force.") ]Vector3 ForcePosition,
		[FriendlyName("Radius", "The radial range of the Explosion Force. If 0.0f then the full Force will be applied to the Target Game Object\'s Rigidbody.") ]float Radius,
		[SocketState(false , false)]
		[FriendlyName("Upward Modifier", "The vertical offset to be applied to the radial Force from the center of the Explosion Force (Position).") ]float UpwardsModifier,
		[SocketState(false , false)]
		[DefaultValue(UnityEngine.ForceMode.Force )]
		[FriendlyName("ForceMode Type", "Specifies the ForceMode to use.\t.") ]UnityEngine.ForceMode ForceModeType)
	{		
		if (null == Target)
		{
			return;
		}
		
		// The Rigidbody is looked up on every call rather than cached, so a component added or
		// removed between calls is picked up.
		UnityEngine.Rigidbody component =  Target.GetComponent(typeof(UnityEngine.Rigidbody)) as UnityEngine.Rigidbody ;
		
		if (null == component)
		{
			return;
		}		
		
		// In Unity, a Radius of 0 applies the full force regardless of distance, and the ForceMode
		// decides whether Force acts as a force, an acceleration, an impulse or a velocity change.
		component.AddExplosionForce(Force,ForcePosition,Radius,UpwardsModifier,ForceModeType);
	}	
}
