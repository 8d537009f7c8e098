using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Handles the network messages listed on it: registers a handler for each type id with the server and with the
/// client manager's client, and raises MessageReceived for each message that arrives. Also holds the reader and
/// message-type helpers the message nodes share.
/// </summary>
public class NetworkMessageHandler : MonoBehaviour
{
	/// <summary>A message to handle: its name and type id.</summary>
	[Serializable]
	public class HandledMessage
	{
		public string name;
		public short typeId;
	}

	public List<HandledMessage> messagesToHandle = new List<HandledMessage>();

	/// <summary>Raised while a listed message is handled: (handler, message name, message).</summary>
	public event Action<NetworkMessageHandler, string, NetworkMessage> MessageReceived;

	void OnEnable()
	{
		foreach (HandledMessage message in messagesToHandle)
		{
			string name = message.name;
			NetworkServer.RegisterHandler(message.typeId, msg => Raise(name, msg));
		}
		if (NetworkClientManager.InstanceExists && NetworkClientManager.Instance.Client != null)
		{
			RegisterClientHandlers(NetworkClientManager.Instance.Client);
		}
	}

	public void RegisterClientHandlers(NetworkClient client)
	{
		foreach (HandledMessage message in messagesToHandle)
		{
			string name = message.name;
			client.RegisterHandler(message.typeId, msg => Raise(name, msg));
		}
	}

	void Raise(string name, NetworkMessage msg)
	{
		if (isActiveAndEnabled && MessageReceived != null)
		{
			MessageReceived(this, name, msg);
		}
	}

	/// <summary>The type id listed under the name, -1 if none.</summary>
	public short MessageTypeIdWithName(string name)
	{
		HandledMessage message = messagesToHandle.Find(m => m.name == name);
		return message != null ? message.typeId : (short)-1;
	}

	/// <summary>Puts the reader back at the position (from its start).</summary>
	public static void ResetNetReaderToPosition(uint position, NetworkReader reader)
	{
		if (reader == null)
		{
			return;
		}
		reader.SeekZero();
		if (position > 0)
		{
			reader.ReadBytes((int)position);
		}
	}

	/// <summary>The id of the MsgType field with that name; -1 if there is none.</summary>
	public static void ResolveMessageTypeNameToId(string name, out short id)
	{
		FieldInfo field = typeof(MsgType).GetField(name, BindingFlags.Public | BindingFlags.Static);
		id = field != null ? (short)field.GetValue(null) : (short)-1;
	}
}
