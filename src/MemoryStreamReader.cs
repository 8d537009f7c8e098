/*
 * Reads values in sequence from a byte array handed over as an object, in MemoryStreamWriter's
 * layout of four bytes per int or float in machine byte order. OpenStream builds a stream only
 * when given a different object than last time, and always rewinds; each read moves on and gives
 * zero, or the type's starting components, when too few bytes remain. Just after OpenStream or
 * ResetRead, before any read, CanRead and EndOfStream both read false.
 */
using UnityEngine;
using System.IO;

[AddComponentMenu("")]
public class MemoryStreamReader : MonoBehaviour
{
	private object cachedData;
	private MemoryStream cachedStream;
	private byte[] buffer = new byte[sizeof(int)];
	private bool wasReset;

	#region Public

	public bool CanRead
	{
		get
		{
			return (cachedStream != null ? (cachedStream.Position < cachedStream.Length && wasReset == false) : false);
		}
	}

	public bool EndOfStream
	{
		get
		{
			return (cachedStream != null ? (cachedStream.Position >= cachedStream.Length && wasReset == false) : (wasReset == false));
		}
	}

	private void ValidateStream(object streamData)
	{
		// Compared by reference: reopening the same array reuses its stream, and anything but a
		// byte array gives an empty stream.
		if (streamData != cachedData)
		{
			if (cachedStream != null)
			{
				cachedStream.Close();
			}

			byte[] dataIn = streamData as byte[];
			cachedStream = dataIn != null ? new MemoryStream(dataIn) : new MemoryStream();
			cachedData = streamData;
		}
	}

	public void OpenStream(object streamData)
	{
		ValidateStream(streamData);
		ResetRead();
	}

	public void ResetRead()
	{
		wasReset = true;
		if (cachedStream != null)
		{
			cachedStream.Position = 0;
		}
	}

	public void CloseStream()
	{
		if (cachedStream != null)
		{
			cachedStream.Close();
			cachedStream = null;
		}
		// Forgets the data too, so opening the same array again after a close builds a new stream.
		cachedData = null;
		wasReset = false;
	}

	public void ReadByte(out int data)
	{
		wasReset = false;
		if (cachedStream == null || cachedStream.Position >= cachedStream.Length)
		{
			data = 0;
		}
		else
		{
			data = cachedStream.ReadByte();
		}
	}

	public void ReadInt(out int data)
	{
		wasReset = false;
		// A short read, for example with 2 bytes left, gives 0 yet still consumes those bytes.
		if (cachedStream == null || cachedStream.Read(buffer, 0, sizeof(int)) != sizeof(int))
		{
			data = 0;
		}
		else
		{
			data = System.BitConverter.ToInt32(buffer, 0);
		}
	}

	public void ReadFloat(out float data)
	{
		wasReset = false;
		if (cachedStream == null || cachedStream.Read(buffer, 0, sizeof(int)) != sizeof(int))
		{
			data = 0.0f;
		}
		else
		{
			data = System.BitConverter.ToSingle(buffer, 0);
		}
	}

	public void ReadVector3(out Vector3 data)
	{
		wasReset = false;
		data = Vector3.zero;
		for (int i = 0; i < 3; ++i)
		{
			// Stops at the first short read and keeps later components as set: with 8 bytes left
			// the result is (x, y, 0).
			if (cachedStream == null || cachedStream.Read(buffer, 0, sizeof(int)) != sizeof(int))
			{
				break;
			}
			data[i] = System.BitConverter.ToSingle(buffer, 0);
		}
	}

	public void ReadVector4(out Vector4 data)
	{
		wasReset = false;
		data = Vector4.zero;
		for (int i = 0; i < 4; ++i)
		{
			if (cachedStream == null || cachedStream.Read(buffer, 0, sizeof(int)) != sizeof(int))
			{
				break;
			}
			data[i] = System.BitConverter.ToSingle(buffer, 0);
		}
	}

	public void ReadQuaternion(out Quaternion data)
	{
		wasReset = false;
		// Starting from identity keeps w at 1 when only 12 bytes remain.
		data = Quaternion.identity;
		for (int i = 0; i < 4; ++i)
		{
			if (cachedStream == null || cachedStream.Read(buffer, 0, sizeof(int)) != sizeof(int))
			{
				break;
			}
			data[i] = System.BitConverter.ToSingle(buffer, 0);
		}
	}

	public void ReadColor(out Color data)
	{
		wasReset = false;
		// Black has alpha 1, so a missing alpha stays opaque.
		data = Color.black;
		for (int i = 0; i < 4; ++i)
		{
			if (cachedStream == null || cachedStream.Read(buffer, 0, sizeof(int)) != sizeof(int))
			{
				break;
			}
			data[i] = System.BitConverter.ToSingle(buffer, 0);
		}
	}

	#endregion // Public
}
