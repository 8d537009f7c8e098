using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Resolves a message name to the type id held in a NetworkMessageHandler's list.
/// </summary>
[NodePath("Actions/Network")]

[NodeToolTip("Get the Type Id of a named message from Target Game Object's Network Message Handler component's messages to handle list.")]
[FriendlyName("Get Message Handler Type Id", "Get the Type Id of a named message from Target Game Object's Network Message Handler component's messages to handle list.")]
[NodeCopyright("Copyright 2017 by Example Studio")]

public class uScriptAct_GetMessageHandlerTypeIdWithName : uScriptLogic
{
	/// <summary>
	/// Caches the last target and its handler so repeated calls on the same object skip
	/// GetComponent.
	/// </summary>
	private GameObject cachedObj;
	private NetworkMessageHandler cachedComp;
	
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Get the Type Id of a named message from Target Game Object's Network Message Handler component's messages to handle list.
	/// </summary>
	/// <param name="handlerObject">The Target Game Object that must contain a Network Message Handler component.</param>
	/// <param name="messageName">The message name as defined in the Network Message Handler's list of message to handler
	/// from which the Type Id will be retrieved.</param>
	/// <param name="typeId">The type id of the message to be handled at the specified index. Provided as an integer for
	/// convinience even though message Id's are short integers.</param>
	public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Message Handler component.")] GameObject handlerObject,
		[FriendlyName("Message Name", "The message name as defined in the Network Message Handler's list of message to handler from which the Type Id will be retrieved.")] string messageName,
		[FriendlyName("Type Id", "The type id of the message to be handled at the specified index. Provided as an integer for convinience even though message Id's are short integers.")] out int typeId)
	{
		typeId = -1;
		if (handlerObject == null)
		{
			return;
		}

		// The cache is trusted only when the exact same object is passed again.
		NetworkMessageHandler handler = handlerObject == cachedObj ? cachedComp : handlerObject.GetComponent<NetworkMessageHandler>();
		if (handler == null)
		{
			return;
		}

		// Updated only after a handler was found, so an object without one never replaces the
		// cached pair.
		cachedObj = handlerObject;
		cachedComp = handler;

		// The id is widened to int for the graph; -1 remains when no handler is found.
		typeId = handler.MessageTypeIdWithName(messageName);
	}

#endregion
}
