using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Counts the server's connections, splitting remote ones from local ones.
/// </summary>
[NodeCopyright("Copyright 2018 by Example Studio")]
[NodePath("Actions/Network")]

[FriendlyName("Get Connection Counts (Server)", "Get the current number of remote and local connections to clients from the Network Server.")]
[NodeToolTip("Get the current number of remote and local connections to clients from the Network Server.")]
public class uScriptAct_GetServerConnectionCount : uScriptLogic
{
#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Get the current number of remote and local connections to clients from the Network Server.
	/// </summary>
	/// <param name="remoteConnections">The current number of connections to remote clients from the Network Server.</param>
	/// <param name="localConnections">The current number of connections to local clients from the Network Server.</param>
	public void In([FriendlyName("Remote Connections", "The current number of connections to remote clients from the Network Server.")] out int remoteConnections,
		[FriendlyName("Local Connections", "The current number of connections to local clients from the Network Server.")] out int localConnections)
	{
		remoteConnections = localConnections = 0;

		// The local client's own id is excluded from the remote count; -1 when there is no
		// manager.
		int localClientId = SingletonMonoBehavior<NetworkClientManager>.Instance != null ? SingletonMonoBehavior<NetworkClientManager>.Instance.ConnectionId : -1;
		foreach (NetworkConnection connection in NetworkServer.connections)
		{
			// NetworkServer.connections can hold null slots for dropped connections, so only
			// non-null entries are counted.
			if (connection != null)
			{
				if (connection.connectionId != localClientId)
				{
					++remoteConnections;
				}
			}
		}

		foreach (NetworkConnection connection in NetworkServer.localConnections)
		{
			if (connection != null)
			{
				++localConnections;
			}
		}
    }

#endregion
}
