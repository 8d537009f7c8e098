using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Reads a length-prefixed byte block from a NetworkReader.
/// </summary>
[NodeToolTip("Read contents a Network Writer instance's payload into a specified byte array.")]
[FriendlyName("Network Reader (Bytes)", "Read contents a Network Writer instance's payload into a specified byte array.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
[NodePath("Actions/Network")]

public class uScriptAct_NetworkReaderReadBytes : uScriptLogic
{
#region Properties

	/// <summary>
	/// One shared empty array is returned for a null reader, avoiding an allocation per call.
	/// </summary>
	private byte[] emptyStream = new byte[0];

#endregion // Properties

#region Ports

	public bool Out { get { return true; } }

#endregion // Ports

#region Logic

	/// <summary>
	/// Read contents of a Network Reader instance's payload into a specified byte array.
	/// </summary>
	/// <param name="reader">The Network Reader instance from which all payload bytes will be read and
	/// return via the specified bytes array.</param>
	/// <param name="bytes">The byte array containing all bytes within the payload of the Network Writer instance.</param>
	public void In([FriendlyName("Reader", "The Network Reader instance from which all payload bytes will be read and return via the specified bytes array.")] NetworkReader reader,
		[FriendlyName("Bytes", "The byte array containing all bytes within the payload of the Network Writer instance.")] out object bytes)
	{
		// Starts as the empty array so a null reader still yields a usable, non-null result.
		bytes = emptyStream;
		if (reader == null)
		{
			return;
		}

        if (bytes != null)
        {
            // ReadBytesAndSize reads the length prefix then that many bytes, advancing the reader
            // past both.
            bytes = reader.ReadBytesAndSize();
        }
	}

#endregion
}
