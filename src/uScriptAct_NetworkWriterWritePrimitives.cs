/*
 * Provides five graph actions, each writing one primitive value at the writer's current position.
 * All five methods share an identical parameter list. Each method reads only the value matching
 * its name and ignores the other four. Byte and short values arrive as int and are narrowed before
 * writing, so the bytes written follow the narrowed type rather than int. A null writer makes any
 * of them return without writing anything.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

[FriendlyName("Network Writer (Primitives)", "Writes the appropriate number of bytes for a given primitive type into a Network Writer instance's payload.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[NodeToolTip("Writes the appropriate number of bytes for a given primitive type into a Network Writer instance's payload.")]
public class uScriptAct_NetworkWriterWritePrimitives : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Writes only boolValue; the byte, short, integer and single sockets are accepted but never
    /// read.
    /// </summary>
    [FriendlyName("Write Boolean")]
    public void WriteBool([FriendlyName("Writer", "The Network Writer instance into which the appropriate number of bytes will written for the desired primitive type.")]
                        NetworkWriter writer,
                          [FriendlyName("Bool", "A boolean value written into the Writer at its current position.")]
                        bool boolValue,
                          [FriendlyName("Byte", "A byte value written into the Writer at its current position. Provided as an Integer for convenience.")]int byteValue,
                          [FriendlyName("Short", "A short integer value written into the Writer at its current position. Provided as an Integer for convenience.")] int shortValue,
                          [FriendlyName("Integer", "A integer value written into the Writer at its current position.")] int intValue,
                          [FriendlyName("Single", "A single precision float value written into the Writer at its current position.")] float floatValue)
    {
        // Only the writer needs a guard, since every value socket is a value type and cannot be
        // null.
        if (writer == null)
        {
            return;
        }

        writer.Write(boolValue);
    }

    /// <summary>
    /// Writes the low eight bits of byteValue. In the default unchecked context the cast drops
    /// higher bits, so 300 becomes 44 and -1 becomes 255; nothing rejects out-of-range values.
    /// </summary>
    [FriendlyName("Write Byte")]
    public void WriteByte([FriendlyName("Writer", "The Network Writer instance into which the appropriate number of bytes will written for the desired primitive type.")]
                        NetworkWriter writer,
                          [FriendlyName("Bool", "A boolean value written into the Writer at its current position.")]
                        bool boolValue,
                          [FriendlyName("Byte", "A byte value written into the Writer at its current position. Provided as an Integer for convenience.")]int byteValue,
                          [FriendlyName("Short", "A short integer value written into the Writer at its current position. Provided as an Integer for convenience.")] int shortValue,
                          [FriendlyName("Integer", "A integer value written into the Writer at its current position.")] int intValue,
                          [FriendlyName("Single", "A single precision float value written into the Writer at its current position.")] float floatValue)
    {
        if (writer == null)
        {
            return;
        }

        // Like all flow chart inputs, the byte is passed as an integer. So need to cast it as such.
        writer.Write((byte)byteValue);
    }

    /// <summary>
    /// Writes the low 16 bits of shortValue as a signed short. In the default unchecked context
    /// 40000 becomes -25536 and 70000 becomes 4464; there is no range check before the cast.
    /// </summary>
    [FriendlyName("Write Short")]
    public void WriteShort([FriendlyName("Writer", "The Network Writer instance into which the appropriate number of bytes will written for the desired primitive type.")]
                        NetworkWriter writer,
                           [FriendlyName("Bool", "A boolean value written into the Writer at its current position.")]
                        bool boolValue,
                           [FriendlyName("Byte", "A byte value written into the Writer at its current position. Provided as an Integer for convenience.")]int byteValue,
                           [FriendlyName("Short", "A short integer value written into the Writer at its current position. Provided as an Integer for convenience.")] int shortValue,
                           [FriendlyName("Integer", "A integer value written into the Writer at its current position.")] int intValue,
                           [FriendlyName("Single", "A single precision float value written into the Writer at its current position.")] float floatValue)
    {
        if (writer == null)
        {
            return;
        }

        // Like all flow chart inputs, short integer is passed as an integer. So need to cast it as such.
        writer.Write((short)shortValue);
    }

    /// <summary>
    /// Writes intValue unchanged at full width; the bool, byte, short and float sockets are
    /// ignored.
    /// </summary>
    [FriendlyName("Write Integer")]
    public void WriteInteger([FriendlyName("Writer", "The Network Writer instance into which the appropriate number of bytes will written for the desired primitive type.")]
                        NetworkWriter writer,
                             [FriendlyName("Bool", "A boolean value written into the Writer at its current position.")]
                        bool boolValue,
                             [FriendlyName("Byte", "A byte value written into the Writer at its current position. Provided as an Integer for convenience.")]int byteValue,
                             [FriendlyName("Short", "A short integer value written into the Writer at its current position. Provided as an Integer for convenience.")] int shortValue,
                             [FriendlyName("Integer", "A integer value written into the Writer at its current position.")] int intValue,
                             [FriendlyName("Single", "A single precision float value written into the Writer at its current position.")] float floatValue)
    {
        if (writer == null)
        {
            return;
        }

        writer.Write(intValue);
    }

    /// <summary>
    /// Writes floatValue unchanged as a single-precision float. The node label is Write Float while
    /// the method is WriteSingle, so searches by either name find the same action.
    /// </summary>
    [FriendlyName("Write Float")]
    public void WriteSingle([FriendlyName("Writer", "The Network Writer instance into which the appropriate number of bytes will written for the desired primitive type.")]
                        NetworkWriter writer,
                            [FriendlyName("Bool", "A boolean value written into the Writer at its current position.")]
                        bool boolValue,
                            [FriendlyName("Byte", "A byte value written into the Writer at its current position. Provided as an Integer for convenience.")]int byteValue,
                            [FriendlyName("Short", "A short integer value written into the Writer at its current position. Provided as an Integer for convenience.")] int shortValue,
                            [FriendlyName("Integer", "A integer value written into the Writer at its current position.")] int intValue,
                            [FriendlyName("Single", "A single precision float value written into the Writer at its current position.")] float floatValue)
    {
        if (writer == null)
        {
            return;
        }

        writer.Write(floatValue);
    }
}
