/*
 * Starts the Network Server listening, in one of three ways: with match-making info, on a port
 * alone, or on an address and port. The network transport is initialised first if needed, and
 * traffic stats are reset. The result of Listen is kept in a field that drives the Success and
 * Failed outputs.
 */
using System.ComponentModel;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.NetworkSystem;
using UnityEngine.Networking.Types;

[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[FriendlyName("Server Listen", "Starts the Network Server which will listen for client connections on the specified port and optional IP address.")]
[NodeToolTip("Starts the Network Server which will listen for client connections on the specified port and optional IP address.")]
public class uScriptAct_ServerListen : uScriptLogic
{
    /// <summary>
    /// Holds the last Listen result and persists between calls. Before the first call it is false,
    /// so Failed reads true.
    /// </summary>
    private bool listening;

    public bool Success
    {
        get
        {
            return listening;
        }
    }

    public bool Failed
    {
        get
        {
            return !listening;
        }
    }

    public void In([FriendlyName("IP Address", "The optional IP address of the server.")]
                   [DefaultValue("localhost")]
                   string ipAddress,
                   [FriendlyName("Port", "The port on which the server should listen for connections.")]
                   int port,
                   [FriendlyName("Match Info", "The full Match Info object received during the match making process which can optionally be used to configure the server."),
                   SocketState(false, false)]
                   MatchInfo matchInfo)
    {
        // Initialize the network transport if it hasn't been initialized, yet.
        if(!NetworkTransport.IsStarted)
        {
            // Init runs only when the transport is not already started, so repeated listens reuse
            // the running transport.
            NetworkTransport.Init();
        }

        // Make sure there aren't any bytes transferred from a previous session, if there was one.
        NetworkClientManager.ResetTrafficStats();

        // Go ahead and listen.
        if (matchInfo != null)
        {
            // Match info takes priority, and ipAddress is then ignored, even the localhost
            // default.
            listening = NetworkServer.Listen(matchInfo, port);
        }
        else if (string.IsNullOrEmpty(ipAddress))
        {
            // A null or empty address listens on the port alone. Only a non-empty address, such as
            // the localhost default, binds to that address.
            listening = NetworkServer.Listen(port);
        }
        else
        {
            listening = NetworkServer.Listen(ipAddress, port);
        }
    }
}
