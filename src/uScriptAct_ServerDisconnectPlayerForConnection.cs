/*
 * Disconnects one connection on the server. The connection is taken either from a received message
 * or found by searching for the connection that owns a given player object. When both inputs are
 * given, the message's connection is used and the object is not searched for. With neither input
 * the call returns at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2018 by Sample Games Studio")]
[FriendlyName("Server Disconnect Player", "Disconnects a player from the server. Either the player's associated Game Object can be used or a specified Message Object received on the player's Network Connection.")]
[NodeToolTip("Disconnects a player from the server. Either the player's associated Game Object can be used or a specified Message Object received on the player's Network Connection.")]
public class uScriptAct_ServerDisconnectPlayerForConnection : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Player", "The Game Object associated with the player to be disconnected.")]
                   GameObject playerObject,
                   [FriendlyName("Message Object", "The Network Message object that was included with a message, such as a disconnect, that was handled prior to triggering this action.")]
                   NetworkMessage netMessage)
    {
        if((netMessage == null) && (playerObject == null))
        {
            return;
        }

        // A message whose conn is null ends the call without falling back to the player object
        // search.
        if (netMessage != null)
        {
            if (netMessage.conn != null)
            {
                netMessage.conn.Disconnect();
            }
        }
        else if (playerObject != null)
        {
            // Seek through the connections to find the specified player object and, when found, disconnect its connection.
            foreach (NetworkConnection connection in NetworkServer.connections)
            {
                // Connections that fail NetworkClientManager.ConnectionValid are skipped before
                // their controller list is read.
                if (NetworkClientManager.ConnectionValid(connection))
                {
                    List<PlayerController> playerControllers = connection.playerControllers;
                    if (playerControllers != null)
                    {
                        // Controllers are scanned in index order. The first connection found
                        // holding the object is closed and the search ends, so no later connection
                        // is examined.
                        for (int playerIndex = 0; playerIndex < playerControllers.Count; playerIndex++)
                        {
                            if ((playerControllers[playerIndex] != null) && (playerControllers[playerIndex].gameObject == playerObject))
                            {
                                // Found it! Disconnect the player and stop processing.
                                connection.Disconnect();
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
