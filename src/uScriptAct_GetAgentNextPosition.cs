/*
 * Copies the simulated next position of the target's Nav Mesh Agent into the output, leaving
 * Vector3.zero when the target is null or has no agent; Out is constant, so a caller cannot tell
 * that case from an agent actually at the origin.
 */
using UnityEngine;
using UnityEngine.AI;

[NodeCopyright("Copyright 2018 by OblaDor LLC")]
[NodeToolTip("Gets the simulated next position of the Target Game Object's Nav Mesh Agent.")]
[NodePath("Actions/Navigation")]

[FriendlyName("Get Next Position",
              "Gets the simulated next position of the Target Game Object's Nav Mesh Agent.")]
public class uScriptAct_GetAgentNextPosition : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Nav Mesh Agent component.")] GameObject targetObject,
					[FriendlyName("Position", "The world space simulated next position of the Target Game Object's Agent.")] out Vector3 position)
	{
		position = Vector3.zero;
		if (targetObject  == null)
			{return;}

		NavMeshAgent agent = targetObject.GetComponent<NavMeshAgent>();
		if (agent == null)
			{return;}

		position = agent.nextPosition;
	}
}
