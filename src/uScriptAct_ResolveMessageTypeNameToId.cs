/*
 * Turns a message type name into its numeric id through NetworkMessageHandler and passes the short
 * result out widened to int.
 */
using System;
using UnityEngine;

[FriendlyName("Message Type to Id", "Resolves a Unity Networking message type (MsgType) string name to an integer identifier. NOTE - this action relies on reflection and may be slow to execute.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[NodeToolTip("Resolves a Unity Networking message type (MsgType) string name to an integer identifier. NOTE - this action relies on reflection and may be slow to execute.")]
public class uScriptAct_ResolveMessageTypeNameToId : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Name", "The name of the Message Type (MsgType).")]
                   string messageTypeName,
                   [FriendlyName("Id", "The integer id of the Message Type that corresponds to the specified Name. -1 if not found.")]
                   out int outputId)
    {
        // -1 is the result for a null or empty name, and that case skips the resolver entirely.
        short id = -1;

        if(string.IsNullOrEmpty(messageTypeName))
        {
            outputId = id;
            return;
        }

        // The resolver fills id through its out parameter, so whatever it assigns, including on a
        // failed lookup, becomes the output; any return value is ignored.
        NetworkMessageHandler.ResolveMessageTypeNameToId(messageTypeName, out id);

        outputId = id;
    }
}
