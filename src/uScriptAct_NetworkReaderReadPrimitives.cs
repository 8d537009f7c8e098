using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Each entry reads one primitive from the reader's current position and advances it by that type's
/// size.
/// </summary>
[NodeToolTip("Read the appropriate number of bytes for a given primitive type from a Network Reader instance's payload.")]
[FriendlyName("Network Reader (Primitives)", "Read the appropriate number of bytes for a given primitive type from a Network Reader instance's payload.")]
[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Example Studio")]

public class uScriptAct_NetworkReaderReadPrimitives : uScriptLogic
{
#region Ports

	/// <summary>
	/// Out fires after every read, including when the reader is null.
	/// </summary>
	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Read a boolean value from a Network Reader instance's payload.
	/// </summary>
	/// <param name="reader">The Network Reader instance from which the appropriate number of bytes will
	/// read for the desired primitive type.</param>
	/// <param name="boolValue">A boolean value read from the Reader at its current position.</param>
	/// <param name="byteValue">A byte value read from the Reader at its current position. Provided as
	/// an Integer for convenience.</param>
	/// <param name="shortValue">A short integer value read from the Reader at its current position.
	/// Provided as an Integer for convenience.</param>
	/// <param name="intValue">A integer value read from the Reader at its current position.</param>
	/// <param name="floatValue">A single precision float value read from the Reader at its current position.</param>
	[FriendlyName("Read Boolean")]
	public void ReadBool([FriendlyName("Reader", "The Network Reader instance from which the appropriate number of bytes will read for the desired primitive type.")] NetworkReader reader,
		[FriendlyName("Bool", "A boolean value read from the Reader at its current position.")] out bool boolValue,
		[FriendlyName("Byte", "A byte value read from the Reader at its current position. Provided as an Integer for convenience.")] out int byteValue,
		[FriendlyName("Short", "A short integer value read from the Reader at its current position. Provided as an Integer for convenience.")] out int shortValue,
		[FriendlyName("Integer", "A integer value read from the Reader at its current position.")] out int intValue,
		[FriendlyName("Single", "A single precision float value read from the Reader at its current position.")] out float floatValue)
	{
		// All outputs are zeroed so only the requested one carries data; the same pattern repeats
		// in each read method.
		boolValue = false; byteValue = shortValue = intValue = 0; floatValue = 0f;
		// A null reader returns the zeroed defaults without throwing.
		if (reader == null)
		{
			return;
		}

		// Reads one boolean and leaves the other outputs at their defaults.
		boolValue = reader.ReadBoolean();
	}

	/// <summary>
	/// Read 1 byte from a Network Reader instance's payload into an integer value.
	/// </summary>
	/// <param name="reader">The Network Reader instance from which the appropriate number of bytes will
	/// read for the desired primitive type.</param>
	/// <param name="boolValue">A boolean value read from the Reader at its current position.</param>
	/// <param name="byteValue">A byte value read from the Reader at its current position. Provided as
	/// an Integer for convenience.</param>
	/// <param name="shortValue">A short integer value read from the Reader at its current position.
	/// Provided as an Integer for convenience.</param>
	/// <param name="intValue">A integer value read from the Reader at its current position.</param>
	/// <param name="floatValue">A single precision float value read from the Reader at its current position.</param>
	[FriendlyName("Read Byte")]
	public void ReadByte([FriendlyName("Reader", "The Network Reader instance from which the appropriate number of bytes will read for the desired primitive type.")] NetworkReader reader,
		[FriendlyName("Bool", "A boolean value read from the Reader at its current position.")] out bool boolValue,
		[FriendlyName("Byte", "A byte value read from the Reader at its current position. Provided as an Integer for convenience.")] out int byteValue,
		[FriendlyName("Short", "A short integer value read from the Reader at its current position. Provided as an Integer for convenience.")] out int shortValue,
		[FriendlyName("Integer", "A integer value read from the Reader at its current position.")] out int intValue,
		[FriendlyName("Single", "A single precision float value read from the Reader at its current position.")] out float floatValue)
	{
		// Zeroed first so the unused outputs never hold stale values.
		boolValue = false; byteValue = shortValue = intValue = 0; floatValue = 0f;
		if (reader == null)
		{
			return;
		}

		// The byte is widened to int, so the result is always 0 to 255.
		byteValue = reader.ReadByte();
	}

    /// <summary>
    /// Read two (2) bytes from a Network Reader instance's payload into an integer value.
    /// </summary>
    /// <param name="reader">The Network Reader instance from which the appropriate number of bytes will
    /// read for the desired primitive type.</param>
    /// <param name="boolValue">A boolean value read from the Reader at its current position.</param>
    /// <param name="byteValue">A byte value read from the Reader at its current position. Provided as
    /// an Integer for convenience.</param>
    /// <param name="shortValue">A short integer value read from the Reader at its current position.
    /// Provided as an Integer for convenience.</param>
    /// <param name="intValue">A integer value read from the Reader at its current position.</param>
    /// <param name="floatValue">A single precision float value read from the Reader at its current position.</param>
	[FriendlyName("Read Short")]
	public void ReadShort([FriendlyName("Reader", "The Network Reader instance from which the appropriate number of bytes will read for the desired primitive type.")] NetworkReader reader,
		[FriendlyName("Bool", "A boolean value read from the Reader at its current position.")] out bool boolValue,
		[FriendlyName("Byte", "A byte value read from the Reader at its current position. Provided as an Integer for convenience.")] out int byteValue,
		[FriendlyName("Short", "A short integer value read from the Reader at its current position. Provided as an Integer for convenience.")] out int shortValue,
		[FriendlyName("Integer", "A integer value read from the Reader at its current position.")] out int intValue,
		[FriendlyName("Single", "A single precision float value read from the Reader at its current position.")] out float floatValue)
	{
		// Zeroed first so the unused outputs never hold stale values.
		boolValue = false; byteValue = shortValue = intValue = 0; floatValue = 0f;
		if (reader == null)
		{
			return;
		}

		// The signed 16-bit value is widened to int, giving -32768 to 32767.
		shortValue = reader.ReadInt16();
	}

    /// <summary>
    /// Read four (4) bytes from a Network Reader instance's payload into an integer value.
    /// </summary>
    /// <param name="reader">The Network Reader instance from which the appropriate number of bytes will
    /// read for the desired primitive type.</param>
    /// <param name="boolValue">A boolean value read from the Reader at its current position.</param>
    /// <param name="byteValue">A byte value read from the Reader at its current position. Provided as
    /// an Integer for convenience.</param>
    /// <param name="shortValue">A short integer value read from the Reader at its current position.
    /// Provided as an Integer for convenience.</param>
    /// <param name="intValue">A integer value read from the Reader at its current position.</param>
    /// <param name="floatValue">A single precision float value read from the Reader at its current position.</param>
	[FriendlyName("Read Integer")]
	public void ReadInteger([FriendlyName("Reader", "The Network Reader instance from which the appropriate number of bytes will read for the desired primitive type.")] NetworkReader reader,
		[FriendlyName("Bool", "A boolean value read from the Reader at its current position.")] out bool boolValue,
		[FriendlyName("Byte", "A byte value read from the Reader at its current position. Provided as an Integer for convenience.")] out int byteValue,
		[FriendlyName("Short", "A short integer value read from the Reader at its current position. Provided as an Integer for convenience.")] out int shortValue,
		[FriendlyName("Integer", "A integer value read from the Reader at its current position.")] out int intValue,
		[FriendlyName("Single", "A single precision float value read from the Reader at its current position.")] out float floatValue)
	{
		// Zeroed first so the unused outputs never hold stale values.
		boolValue = false; byteValue = shortValue = intValue = 0; floatValue = 0f;
		if (reader == null)
		{
			return;
		}

		// Reads four bytes as a signed 32-bit integer.
		intValue = reader.ReadInt32();
	}

    /// <summary>
    /// Read four (4) bytes from a Network Reader instance's payload into a single precision floating points value.
    /// </summary>
    /// <param name="reader">The Network Reader instance from which the appropriate number of bytes will
    /// read for the desired primitive type.</param>
    /// <param name="boolValue">A boolean value read from the Reader at its current position.</param>
    /// <param name="byteValue">A byte value read from the Reader at its current position. Provided as
    /// an Integer for convenience.</param>
    /// <param name="shortValue">A short integer value read from the Reader at its current position.
    /// Provided as an Integer for convenience.</param>
    /// <param name="intValue">A integer value read from the Reader at its current position.</param>
    /// <param name="floatValue">A single precision float value read from the Reader at its current position.</param>
	[FriendlyName("Read Float")]
	public void ReadSingle([FriendlyName("Reader", "The Network Reader instance from which the appropriate number of bytes will read for the desired primitive type.")] NetworkReader reader,
		[FriendlyName("Bool", "A boolean value read from the Reader at its current position.")] out bool boolValue,
		[FriendlyName("Byte", "A byte value read from the Reader at its current position. Provided as an Integer for convenience.")] out int byteValue,
		[FriendlyName("Short", "A short integer value read from the Reader at its current position. Provided as an Integer for convenience.")] out int shortValue,
		[FriendlyName("Integer", "A integer value read from the Reader at its current position.")] out int intValue,
		[FriendlyName("Single", "A single precision float value read from the Reader at its current position.")] out float floatValue)
	{
		// Zeroed first so the unused outputs never hold stale values.
		boolValue = false; byteValue = shortValue = intValue = 0; floatValue = 0f;
		if (reader == null)
		{
			return;
		}

		// Reads four bytes as a single-precision float.
		floatValue = reader.ReadSingle();
	}

#endregion
}
