/*
 * Reads an error message, reports its code through two outputs and logs it to the console as a
 * warning. Like the other message actions, it rewinds the shared reader after reading so the
 * message can be read again. With a null message or an undecoded body, error stays empty,
 * errorCode stays 0, and nothing is logged.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.NetworkSystem;

[FriendlyName("Process Error Message", "Processes the Network Message object that is received when an error message is handled. Error message data will be logged to the console.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[NodeToolTip("Processes the Network Message object that is received when an error message is handled. Error message data will be logged to the console.")]
public class uScriptAct_ProcessErrorMessage : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Message Object", "The Network Message object that was included with the error message that should have been handled prior to triggering this action.")]
                   NetworkMessage netMessage,
                   [FriendlyName("Error String", "A string containing the error code that the Message Object reported.")]
                   out string error,
                   [FriendlyName("Error Code", "The Network Error Code that the Message Object reported.")]
                   out int errorCode)
    {
        error = string.Empty;
        errorCode = 0;

        if(netMessage != null)
        {
            // Stash the reader position so it can be reset later and no bytes are lost.
            uint readerPosition = netMessage.reader.Position;
            ErrorMessage errorMessage = netMessage.reader.ReadMessage<ErrorMessage>();

            // Back the message reader's position back to where it was since we're done reading the message over it.
            NetworkMessageHandler.ResetNetReaderToPosition(readerPosition, netMessage.reader);

            if (errorMessage != null)
            {
                errorCode = errorMessage.errorCode;
                // The string holds only the numeric code appended as a decimal number; no text
                // description of the code is looked up, and the same string is both logged and
                // passed out.
                error = "Network error with code: " + errorCode;
                Debug.LogWarning(error);
            }
        }
    }
}
