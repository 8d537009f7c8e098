/*
 * Appends a byte array to a Unity Networking writer. The array goes in either as a length-prefixed
 * block or framed as a whole message under a message id. A null writer, a null bytes value, or a
 * bytes object that is not a byte[] makes the call return without writing. Out is always true, so
 * the graph continues either way.
 */
using System.ComponentModel;
using UnityEngine;
using UnityEngine.Networking;

[FriendlyName("Network Writer (Bytes)", "Writes a byte array into a Network Writer instance's payload.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[NodeToolTip("Writes a byte array into a Network Writer instance's payload.")]
public class uScriptAct_NetworkWriterWriteBytes : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Writer", "The Network Writer instance into which the specified bytes array will be written.")]
                    NetworkWriter writer,
                    [FriendlyName("Bytes", "The byte array to be written into the Network Writer instance's payload.")]
                    object bytes,
                    [DefaultValue(-1),
                    SocketState(false, false),
                    FriendlyName("Message Id", "Indicates that the specified byte array represents the entire message payload if defined (greater than 0). If defined then header and footer data will be added to the Writer's payload.")] int messageId)
    {
        if (writer == null)
        {
            return;
        }

        if (bytes != null)
        {
            byte[] byteArray = bytes as byte[];
            if (byteArray != null)
            {
                // A negative id, including the -1 default, writes only the length-prefixed bytes.
                // Zero and above wrap the bytes between StartMessage and FinishMessage.
                if (messageId < 0)
                {
                    writer.WriteBytesAndSize(byteArray, byteArray.Length);
                }
                else
                {
                    // Ids too big for a short are folded by modulo so the cast cannot wrap them to
                    // a negative value; for example 40000 % 32767 gives 7233, while 32767 itself
                    // passes unchanged.
                    if (messageId > short.MaxValue)
                    {
                        messageId = messageId % short.MaxValue;
                    }

                    writer.StartMessage((short)messageId);
                    writer.WriteBytesAndSize(byteArray, byteArray.Length);
                    writer.FinishMessage();
                }
            }
        }
    }
}
