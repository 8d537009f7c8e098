/*
 * Decodes an Add Player message into three outputs: the sender's player controller id, that
 * controller's GameObject on the connection, and an optional profile payload. The message is read
 * through the shared reader, which is then rewound to its stored position, so later actions can
 * read the same message again. Outputs start at 0, null and an empty array. They keep those values
 * when the message or any nested part is missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.NetworkSystem;

[FriendlyName("Process Player Message", "Processes the Network Message object that is received when an Add Player network message event is handled.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[NodeToolTip("Processes the Network Message object that is received when an Add Player network message event is handled.")]
public class uScriptAct_ProcessAddPlayerMessage : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Message Object", "The Network Message object that was included with the Add Player network message event that should have been handled prior to triggering this action.")]
                   NetworkMessage netMessage,
                   [FriendlyName("Player Id", "The player contoller id of the player to whom this message pertains on the client that sent this message.")]
                   out int playerControlerId,
                   [FriendlyName("Player", "The Game Object that represents the player for the client that sent this message.")]
                   out GameObject player,
                   [FriendlyName("Bytes", "An optional player profile data payload as a byte array."),
                   SocketState(false, false)]
                   out object bytes)
    {
        playerControlerId = 0;
        player = null;
        // The empty array is one static instance shared by every call and every consumer of this
        // output, so writing into it would affect all of them.
        bytes = emptyStream;

        if (netMessage != null)
        {
            // Stash the reader position so it can be reset later and no bytes are lost.
            uint readerPosition = netMessage.reader.Position;
            AddPlayerMessage addPlayerMessage = netMessage.reader.ReadMessage<AddPlayerMessage>();

            // Back the message reader's position back to where it was since we're done reading the message over it.
            NetworkMessageHandler.ResetNetReaderToPosition(readerPosition, netMessage.reader);

            if (addPlayerMessage != null)
            {
                playerControlerId = addPlayerMessage.playerControllerId;

                // msgData holds a nested serialized raw-data message. It is read with a second
                // reader instead of being handed out directly, and only its rawData bytes become
                // the output.
                if (addPlayerMessage.msgData != null)
                {
                    NetworkReader playerProfileReader = new NetworkReader(addPlayerMessage.msgData);
                    NetworkRawDataMessage rawDataMessage = playerProfileReader.ReadMessage<NetworkRawDataMessage>();
                    if (rawDataMessage != null)
                    {
                        bytes = rawDataMessage.rawData;
                    }
                }

                List<PlayerController> controllerList = (netMessage.conn != null) ? netMessage.conn.playerControllers : null;
                // The id must fall inside the connection's controller list; an id of 2 with two
                // controllers, or a negative id, leaves player null while playerControlerId is
                // still reported.
                if ((controllerList != null) && (playerControlerId > -1) && playerControlerId < controllerList.Count)
                {
                    player = controllerList[playerControlerId].gameObject;
                }
            }
        }
    }

    private static readonly byte[] emptyStream = new byte[0];
}
