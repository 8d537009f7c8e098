using UnityEngine.Networking;

/// <summary>The game's connection settings: its channels (channel id = index in the list) and its player limit.</summary>
public static class ConnectionConfigurator
{
	/// <summary>The most players a server takes.</summary>
	public const int MaxPlayerConnections = 4;

	static readonly QosType[] channels = { QosType.ReliableSequenced, QosType.Unreliable };

	public static void ConfigureConnection(ConnectionConfig config, out int maxPlayerConnections)
	{
		foreach (QosType channel in channels)
		{
			config.AddChannel(channel);
		}
		maxPlayerConnections = MaxPlayerConnections;
	}
}
