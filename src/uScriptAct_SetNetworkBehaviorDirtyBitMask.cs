using UnityEngine;
using UnityEngine.Networking;	// Required when Using UNET

/// <summary>
/// Sets a bit on the dirty mask of a Network Behavior Events component attached to the Target Game Object.
/// Serialization of the Network Behavior will be triggered by a non-zero mask.
/// </summary>
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Example Games")]
[NodeToolTip("Set a bit on the dirty mask of a Network Behavior Events component attached to the Target Game Object. Serialization of the Network Behavior will be triggered by a non-zero mask.")]
[FriendlyName("Set Dirty Mask", "Set a bit on the dirty mask of a Network Behavior Events component attached to the Target Game Object. Serialization of the Network Behavior will be triggered by a non-zero mask.")]

public class uScriptAct_SetNetworkBehaviorDirtyBitMask : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[FriendlyName ("Target", "The Target Game Object that must contain a Network Behavior Events component.")] GameObject networkObject,
		[FriendlyName ("Bit", "An integer bit indicating a specific type of dirtiness for the Network Behavior Events component. Serialization of the Network Behavior will be triggered by a non-zero mask.")] int bit
	)
	{
		// Does nothing if the target is null or has no NetworkBehaviourEvents component.
		if (networkObject == null)
		{
			return;
		}
		NetworkBehaviourEvents networkBehaviorEvents = networkObject.GetComponent<NetworkBehaviourEvents>();
		if (networkBehaviorEvents != null)
		{
			// The bit is truncated to a byte, so values outside 0 to 255 wrap; for example 257
			// becomes 1.
			networkBehaviorEvents.SetDirtyBit((byte)bit, true);
		}
	}
}
