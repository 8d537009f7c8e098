using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Carries named commands, with optional data, from a client's copy of an object to the server's copy, and named
/// remote commands from the server's copy to every client copy, raising an event where they arrive; hands the
/// writer and reader of state sync to listeners. The Call... methods are written by hand in the form UNET's weaver
/// generates for [Command] CmdCommand... and [ClientRpc] RpcRemoteCommand...
/// </summary>
public class NetworkBehaviourEvents : NetworkBehaviour
{
	static readonly byte[] noData = new byte[0];
	static readonly int kCmdCmdCommand = "NetworkBehaviourEvents.CmdCommand".GetHashCode();
	static readonly int kRpcRpcRemoteCommand = "NetworkBehaviourEvents.RpcRemoteCommand".GetHashCode();

	uint dirtyMask;

	/// <summary>Raised on the server's copy for a client's command: (component, name, data or empty).</summary>
	public event Action<NetworkBehaviourEvents, string, byte[]> CommandReceived;
	/// <summary>Raised on each client copy for the server's remote command: (component, name, data or empty).</summary>
	public event Action<NetworkBehaviourEvents, string, byte[]> RemoteCommandReceived;
	/// <summary>Raised when the server serializes this object: (component, writer, dirty bits, initial state).</summary>
	public event Action<NetworkBehaviourEvents, NetworkWriter, uint, bool> Serializing;
	/// <summary>Raised when a client copy reads what the server serialized: (component, reader, initial state).</summary>
	public event Action<NetworkBehaviourEvents, NetworkReader, bool> Deserializing;

	static NetworkBehaviourEvents()
	{
		RegisterCommandDelegate(typeof(NetworkBehaviourEvents), kCmdCmdCommand, InvokeCmdCmdCommand);
		RegisterRpcDelegate(typeof(NetworkBehaviourEvents), kRpcRpcRemoteCommand, InvokeRpcRpcRemoteCommand);
	}

	public void CallCmdCommand(string name)
	{
		CallCmdCommandWithData(name, noData);
	}

	/// <summary>Runs the command on the server's copy: at once on a host, else sent from this client copy.</summary>
	public void CallCmdCommandWithData(string name, byte[] data)
	{
		if (isServer)
		{
			CmdCommand(name, data);
			return;
		}
		SendCommandInternal(StartCall(MsgType.Command, kCmdCmdCommand, name, data), 0, "CmdCommand");
	}

	public void CallRpcRemoteCommand(string name)
	{
		CallRpcRemoteCommandWithData(name, noData);
	}

	public void CallRpcRemoteCommandWithData(string name, byte[] data)
	{
		SendRPCInternal(StartCall(MsgType.Rpc, kRpcRpcRemoteCommand, name, data), 0, "RpcRemoteCommand");
	}

	NetworkWriter StartCall(short msgType, int hash, string name, byte[] data)
	{
		NetworkWriter writer = new NetworkWriter();
		writer.StartMessage(msgType);
		writer.Write(hash);
		writer.Write(netId);
		writer.Write(name);
		writer.WriteBytesAndSize(data, data != null ? data.Length : 0);
		return writer;
	}

	static void InvokeCmdCmdCommand(NetworkBehaviour obj, NetworkReader reader)
	{
		((NetworkBehaviourEvents)obj).CmdCommand(reader.ReadString(), reader.ReadBytesAndSize());
	}

	static void InvokeRpcRpcRemoteCommand(NetworkBehaviour obj, NetworkReader reader)
	{
		NetworkBehaviourEvents events = (NetworkBehaviourEvents)obj;
		string name = reader.ReadString();
		byte[] data = reader.ReadBytesAndSize() ?? noData;
		if (events.RemoteCommandReceived != null)
		{
			events.RemoteCommandReceived(events, name, data);
		}
	}

	void CmdCommand(string name, byte[] data)
	{
		if (CommandReceived != null)
		{
			CommandReceived(this, name, data ?? noData);
		}
	}

	/// <summary>Sets or clears the bit at the index (0-31); a set bit makes the server sync this object.</summary>
	public void SetDirtyBit(byte bit, bool dirty)
	{
		uint mask = bit < 32 ? 1u << bit : 0u;
		if (dirty)
		{
			dirtyMask |= mask;
			SetDirtyBit(mask);
		}
		else
		{
			dirtyMask &= ~mask;
		}
	}

	public override bool OnSerialize(NetworkWriter writer, bool initialState)
	{
		if (Serializing != null)
		{
			Serializing(this, writer, dirtyMask, initialState);
		}
		dirtyMask = 0;
		return true;
	}

	public override void OnDeserialize(NetworkReader reader, bool initialState)
	{
		if (Deserializing != null)
		{
			Deserializing(this, reader, initialState);
		}
	}
}
