/*
 * Registers a player object on the server for the connection that sent an Add Player message,
 * using the controller id carried in that message. It then extracts the optional profile payload
 * from the same message. The reader is advanced by the read and not rewound here, unlike the
 * process-message actions. Bytes starts as a shared empty array and keeps it unless a payload is
 * decoded.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.NetworkSystem;

[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[FriendlyName("Server Add Player", "Adds a player as represented by the Player Object on the server that is associated with the Network Connection on which an Add Player message was received.")]
[NodeToolTip("Adds a player as represented by the Player Object on the server that is associated with the Network Connection on which an Add Player message was received.")]
public class uScriptAct_ServerAddPlayerForConnection : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Message Object", "The Network Message object that was included with the Add Player client message that should have been handled prior to triggering this action.")]
                   NetworkMessage netMessage,
                   [FriendlyName("Player Object", "The Game Object that will represent this player.")]
                   GameObject playerObject,
                   [FriendlyName("Bytes", "An optional player profile data payload as a byte array."),
                   SocketState(false, false)]
                   out object bytes)
    {
        bytes = emptyStream;

        if (netMessage == null)
        {
            return;
        }

        if (playerObject != null)
        {
            // Both a non-null player object and a decodable message are needed before anything is
            // registered. Without them bytes stays the empty array and the reader is left
            // untouched.
            AddPlayerMessage addPlayerMessage = netMessage.reader.ReadMessage<AddPlayerMessage>();
            if (addPlayerMessage != null)
            {
                // The slot used is the controller id the client sent, so the object is bound to
                // the slot that client requested.
                NetworkServer.AddPlayerForConnection(netMessage.conn, playerObject, addPlayerMessage.playerControllerId);

                // Profile data is a nested raw-data message read with its own reader; only its
                // rawData is passed out.
                if (addPlayerMessage.msgData != null)
                {
                    NetworkReader playerProfileReader = new NetworkReader(addPlayerMessage.msgData);
                    NetworkRawDataMessage rawDataMessage = playerProfileReader.ReadMessage<NetworkRawDataMessage>();
                    if(rawDataMessage != null)
                    {
                        bytes = rawDataMessage.rawData;
                    }
                }
            }
        }
    }

    private static readonly byte[] emptyStream = new byte[0];
}
