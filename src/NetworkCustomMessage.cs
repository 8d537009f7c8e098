using UnityEngine.Networking;

/// <summary>A custom server message: a payload, the net id of the object it is meant for, and its send time.</summary>
public class NetworkCustomMessage : MessageBase
{
	/// <summary>The target object's net id; empty for no target.</summary>
	public NetworkInstanceId instanceId;
	public byte[] rawData;
	/// <summary>The NetworkTransport timestamp at sending.</summary>
	public int networkTimestamp;

	public override void Serialize(NetworkWriter writer)
	{
		writer.Write(instanceId);
		writer.Write(networkTimestamp);
		writer.WriteBytesAndSize(rawData, rawData != null ? rawData.Length : 0);
	}

	public override void Deserialize(NetworkReader reader)
	{
		instanceId = reader.ReadNetworkId();
		networkTimestamp = reader.ReadInt32();
		rawData = reader.ReadBytesAndSize();
	}
}
