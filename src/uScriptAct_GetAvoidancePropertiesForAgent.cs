/*
 * Reads an agent's obstacle avoidance settings, namely radius, height, avoidance quality and
 * priority, from the Nav Mesh Agent on the target. Each output gets a default first, so a null
 * target or missing agent yields zero sizes, zero priority and NoObstacleAvoidance.
 */
using UnityEngine;
using UnityEngine.AI;

[NodeCopyright("Copyright 2019 by OblaDor LLC")]
[NodeToolTip("Gets properties relating to obstacle avoidance for a Nav Mesh Agent component on the Target Game Object.")]
[NodePath("Actions/Navigation")]

[FriendlyName("Get Avoidance Properties",
              "Gets properties relating to obstacle avoidance for a Nav Mesh Agent component on the Target Game Object.")]
public class uScriptAct_GetAvoidancePropertiesForAgent : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public void In([FriendlyName("Target", "The Target Game Object that must contain a Nav Mesh Agent component.")] GameObject targetObject,
					[FriendlyName("Radius", "The avoidance radius for the Target's instance. This radius defines an area around the Target's Agent within which other Agents should not enter.")] out float radius,
					[FriendlyName("Height", "The height of the Target's Nav Agent. It pertains to passing under obstacles.")] out float height,
					[FriendlyName("Quality", "The quality of the object avoidance that is currently being implemented by the Target's Agent instance.")] out ObstacleAvoidanceType quality,
					[FriendlyName("Priority", "The Nav Mesh Agent's avoidance priority. Agents with lower values than the Target's Agent instance will be ignored.")] out int priority)
	{
		radius = height = 0.0f;
		// NoObstacleAvoidance is the fallback quality, so a caller cannot tell a missing agent
		// from an agent with avoidance turned off.
		quality = ObstacleAvoidanceType.NoObstacleAvoidance;
		priority = 0;
		if (targetObject  == null)
			{return;}

		NavMeshAgent agent = targetObject.GetComponent<NavMeshAgent>();
		if (agent == null)
			{return;}

		radius = agent.radius;
		height = agent.height;
		quality = agent.obstacleAvoidanceType;
		// Priority is copied unchanged from the agent, with no range check applied here.
		priority = agent.avoidancePriority;
	}
}
