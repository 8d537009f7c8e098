/*
 * Reads the current and desired velocity of the target's Nav Mesh Agent into two outputs, both
 * defaulting to Vector3.zero when the target is null or lacks an agent.
 */
using UnityEngine;
using UnityEngine.AI;

[NodeCopyright("Copyright 2018 by OblaDor LLC")]
[NodeToolTip("Gets the simulated velocity of the Target Game Object's Nav Mesh Agent.")]
[NodePath("Actions/Navigation")]

[FriendlyName("Get Velocity",
              "Gets the simulated velcity of the Target Game Object's Nav Mesh Agent.")]
public class uScriptAct_GetAgentVelocity : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Nav Mesh Agent component.")] GameObject targetObject,
					[FriendlyName("Velocity", "The simulated velocity of the Target Game Object's Agent.")] out Vector3 velocity,
					[SocketState(false,false)][FriendlyName("Desired Velocity", "The simulated velocity of the Target Game Object's Agent including any potential contributions from avoidance.")] out Vector3 desiredVelocity)
	{
		// Both outputs are zeroed up front because every early return must leave the out
		// parameters assigned.
		velocity = desiredVelocity = Vector3.zero;
		if (targetObject  == null)
			{return;}

		NavMeshAgent agent = targetObject.GetComponent<NavMeshAgent>();
		if (agent == null)
			{return;}

		velocity = agent.velocity;
		// desiredVelocity comes from a separate agent property, so it may differ from velocity on
		// the same call.
		desiredVelocity = agent.desiredVelocity;
	}
}
