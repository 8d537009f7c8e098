/*
 * Reads the destination of a Nav Mesh Agent and reports through True and False whether it is a
 * usable target. Both properties read a flag that In sets on each call, so they reflect only the
 * latest In.
 */
using UnityEngine;
using UnityEngine.AI;

[NodeCopyright("Copyright 2019 by OblaDor LLC")]
[NodeToolTip("Gets the world space destination on the Nav Mesh of the Target Game Object's Nav Mesh Agent.")]
[NodePath("Actions/Navigation")]

[FriendlyName("Get Destination",
              "Gets the world space destination on the Nav Mesh of the Target Game Object's Nav Mesh Agent.")]
public class uScriptAct_GetAgentDestination : uScriptLogic
{
	public bool Out { get { return true; } }

	private bool destinationValid = false;
	
	public bool True
	{ 
		get
		{
			return destinationValid;
		} 
	}

	public bool False
	{ 
		get
		{
			return !destinationValid;
		} 
	}

	public void In([FriendlyName("Target", "The Target Game Object that must contain a Nav Mesh Agent component.")] GameObject targetObject,
					[FriendlyName("Destination", "The world space destination of the Target Game Object's Agent.")] out Vector3 destination)
	{
		destination = Vector3.zero;
		// Reset first so that a null target or a missing agent reports False.
		destinationValid = false;

		if (targetObject  == null)
		{ return; }

		NavMeshAgent agent = targetObject.GetComponent<NavMeshAgent>();
		if (agent == null)
		{ return; }

		destination = agent.destination;
		// An all-infinity vector counts as no destination, though it is still written to the
		// output.
		if ((destination.x == Mathf.PositiveInfinity) && (destination.y == Mathf.PositiveInfinity) && (destination.z == Mathf.PositiveInfinity))
		{ return; }

		// A destination equal to the agent's simulated next position also counts as invalid.
		if (destination == agent.nextPosition)
		{ return; }

		destinationValid = true;
	}
}
