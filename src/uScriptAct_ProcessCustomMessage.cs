/*
 * Unpacks a custom network message into its raw payload, its network timestamp and an optional
 * target GameObject. The shared reader is read and then rewound to its stored position, so other
 * actions can still read the same message. The outputs stay null, null and 0 unless a message is
 * decoded.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[FriendlyName("Process Custom Message", "Processes the Network Message object that is received when custom network message event is handled.")]
[NodeToolTip("Processes the Network Message object that is received when custom network message event is handled.")]
public class uScriptAct_ProcessCustomMessage : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Message Object", "The Network Message object that was included with the custom network message event that should have been handled prior to triggering this action.")]
                   NetworkMessage netMessage,
                   [FriendlyName("Bytes", "The custom message's payload as a byte array.")]
                   out object bytePayload,
                   [FriendlyName("Target", "The target Game Object for which this message was intended. May be null if no target was specified.")]
                   out GameObject targetObj,
                   [FriendlyName("Timestamp", "The network timestamp from when this message was sent. Used to assess the network delay with the Get Remote Delay Time action."),
                   SocketState(false, false)]
                   out int timestamp)
    {
        bytePayload = null;
        targetObj = null;
        timestamp = 0;

        if(netMessage != null)
        {
            // Stash the reader position so it can be reset later and no bytes are lost.
            uint readerPosition = netMessage.reader.Position;
            NetworkCustomMessage customMessage = netMessage.reader.ReadMessage<NetworkCustomMessage>();

            // Back the message reader's position back to where it was since we're done reading the message over it.
            NetworkMessageHandler.ResetNetReaderToPosition(readerPosition, netMessage.reader);

            if (customMessage != null)
            {
                bytePayload = customMessage.rawData;
                // The timestamp is passed out untouched; converting it into a delay is left to the
                // Get Remote Delay Time action.
                timestamp = customMessage.networkTimestamp;

                // An empty instance id means no target was sent. The lookup also needs
                // ClientScene.objects, so when that table is null targetObj stays null even if an
                // id was sent.
                if (!customMessage.instanceId.IsEmpty() && (ClientScene.objects != null))
                {
                    // Find the target object.
                    targetObj = ClientScene.FindLocalObject(customMessage.instanceId);
                }
            }
        }
    }
}
