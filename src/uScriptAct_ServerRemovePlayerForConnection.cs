/*
 * Destroys the player objects of one server connection. The connection is taken either from a
 * received message or found by searching for the connection that owns a given player object. With
 * both inputs set, the message's connection is used and the object is not searched for. With
 * neither, the call returns at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[FriendlyName("Server Remove Player", "Removes a player object from the server. Either the player's associated Game Object can be used or a specified Message Object received on the player's Network Connection.")]
[NodeToolTip("Removes a player object from the server. Either the player's associated Game Object can be used or a specified Message Object received on the player's Network Connection.")]
public class uScriptAct_ServerRemovePlayerForConnection : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Player", "The Game Object associated with the player to be removed.")]
                   GameObject playerObject,
                   [FriendlyName("Message Object", "The Network Message object that was included with a message, such as a disconnect, that was handled prior to triggering this action.")]
                   NetworkMessage netMessage)
    {
        if((netMessage == null) && (playerObject == null))
        {
            return;
        }

        if(netMessage != null)
        {
            // netMessage.conn is handed over as-is, whatever it holds, and the call ends there.
            NetworkServer.DestroyPlayersForConnection(netMessage.conn);
        }
        else if(playerObject != null)
        {
            // Seek through the connections to find the specified player object and, when found, destroy it and its local player.
            foreach(NetworkConnection connection in NetworkServer.connections)
            {
                if (NetworkClientManager.ConnectionValid(connection))
                {
                    List<PlayerController> playerControllers = connection.playerControllers;
                    if (playerControllers != null)
                    {
                        // Matching stops at the first controller whose GameObject is playerObject.
                        // All players of that connection are then destroyed, not only the matched
                        // one.
                        for (int playerIndex = 0; playerIndex < playerControllers.Count; playerIndex++)
                        {
                            if ((playerControllers[playerIndex] != null) && (playerControllers[playerIndex].gameObject == playerObject))
                            {
                                // Found it! Destroy the player and stop processing.
                                NetworkServer.DestroyPlayersForConnection(connection);
                                // Returning here ends the scan over NetworkServer.connections
                                // after the first hit.
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
