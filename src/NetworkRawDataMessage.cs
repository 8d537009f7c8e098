using UnityEngine.Networking;

/// <summary>A bare byte payload, such as the player profile data sent with an add-player request.</summary>
public class NetworkRawDataMessage : MessageBase
{
	public byte[] rawData;

	public override void Serialize(NetworkWriter writer)
	{
		writer.WriteBytesAndSize(rawData, rawData != null ? rawData.Length : 0);
	}

	public override void Deserialize(NetworkReader reader)
	{
		rawData = reader.ReadBytesAndSize();
	}
}
