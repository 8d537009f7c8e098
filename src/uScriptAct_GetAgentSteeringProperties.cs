/*
 * Reads four steering settings from the target's Nav Mesh Agent: speed, angular speed,
 * acceleration and stopping distance. In first zeroes every output, then returns early on a null
 * target or missing agent, so those cases yield all zeros while Out still reads true.
 */
using UnityEngine;
using UnityEngine.AI;

[NodeCopyright("Copyright 2019 by OblaDor LLC")]
[NodeToolTip("Gets properties relating to steering behavior for a Nav Mesh Agent component on the Target Game Object.")]
[NodePath("Actions/Navigation")]

[FriendlyName("Get Steering Properties",
              "Gets properties relating to steering behavior for a Nav Mesh Agent component on the Target Game Object.")]
public class uScriptAct_GetAgentSteeringProperties : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Nav Mesh Agent component.")] GameObject targetObject,
					[FriendlyName("Speed", "The maximum movement speed when following a path for the Target's Agent instance.")] out float speed,
					[FriendlyName("Angular Speed", "The maximum turning speed in degrees per second when following a path for the Target's Agent instance.")] out float angular,
					[FriendlyName("Acceleration", "The maximum acceleration when following a path for the Target's Agent instance.")] out float acceleration,
					[FriendlyName("Stopping Distance", "The distance from the path destination within which the Target's Agent instance will attempt to stop.")] out float stopping)
	{
		// Out parameters must all be assigned before any return, which the chained assignment does
		// in one step; zero is what a caller sees on failure.
		speed = angular = acceleration = stopping = 0.0f;
		if (targetObject  == null)
			{return;}

		NavMeshAgent agent = targetObject.GetComponent<NavMeshAgent>();
		if (agent == null)
			{return;}

		speed = agent.speed;
		angular = agent.angularSpeed;
		acceleration = agent.acceleration;
		stopping = agent.stoppingDistance;
	}
}
