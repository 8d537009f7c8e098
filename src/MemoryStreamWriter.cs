/*
 * Builds a byte array by appending values, four bytes per int or float in machine byte order, with
 * vector, quaternion or colour components in index order, the layout MemoryStreamReader reads. The
 * stream is created on the first write; FlushToData hands over the bytes and drops it, so the next
 * write starts a new array. FlushedToData stays true from a flush until the next write or
 * CloseStream.
 */
using UnityEngine;
using System.IO;

[AddComponentMenu("")]
public class MemoryStreamWriter : MonoBehaviour
{
	/// <summary>
	/// Initial capacity only; the stream grows past it.
	/// </summary>
	static private readonly int DefaultStreamSize = 2048;
	private MemoryStream cachedStream;
	private byte[] buffer = new byte[sizeof(int)];
	private byte[] emptyStream = new byte[0];
	private bool flushed;

	#region Public

	public bool FlushedToData
	{
		get { return flushed; }
	}

	public void FlushToData(out object streamData)
	{
		if (cachedStream == null)
		{
			// With nothing written, the same empty array is returned each time.
			streamData = emptyStream;
		}
		else
		{
			// ToArray copies only the bytes written, not the spare capacity.
			streamData = cachedStream.ToArray();
			cachedStream.Close();
			cachedStream = null;
		}
		flushed = true;
	}

	public void CloseStream()
	{
		if (cachedStream != null)
		{
			cachedStream.Close();
			cachedStream = null;
		}
		// Closing discards anything written since the last flush.
		flushed = false;
	}

	public void WriteByte(byte data)
	{
		flushed = false;
		if (cachedStream == null)
		{
			cachedStream = new MemoryStream(DefaultStreamSize);
		}
		cachedStream.WriteByte(data);
	}

	public void WriteInt(int data)
	{
		flushed = false;
		if (cachedStream == null)
		{
			cachedStream = new MemoryStream(DefaultStreamSize);
		}
		// The int's raw bytes are copied as stored, so 1 becomes 01 00 00 00 on a little-endian
		// machine.
		System.Buffer.BlockCopy(new int[] { data }, 0, buffer, 0, sizeof(int));
		cachedStream.Write(buffer, 0, sizeof(int));
	}

	public void WriteFloat(float data)
	{
		flushed = false;
		if (cachedStream == null)
		{
			cachedStream = new MemoryStream(DefaultStreamSize);
		}
		System.Buffer.BlockCopy(new float[] { data }, 0, buffer, 0, sizeof(int));
		cachedStream.Write(buffer, 0, sizeof(int));
	}

	public void WriteVector3(Vector3 data)
	{
		flushed = false;
		if (cachedStream == null)
		{
			cachedStream = new MemoryStream(DefaultStreamSize);
		}

		// One array is reused for every component, and each float's raw bytes are copied the same
		// way.
		float[] component = new float[1];
		for (int i = 0; i < 3; ++i)
		{
			component[0] = data[i];
			System.Buffer.BlockCopy(component, 0, buffer, 0, sizeof(int));
			cachedStream.Write(buffer, 0, sizeof(int));
		}
	}

	public void WriteVector4(Vector4 data)
	{
		flushed = false;
		if (cachedStream == null)
		{
			cachedStream = new MemoryStream(DefaultStreamSize);
		}

		float[] component = new float[1];
		for (int i = 0; i < 4; ++i)
		{
			component[0] = data[i];
			System.Buffer.BlockCopy(component, 0, buffer, 0, sizeof(int));
			cachedStream.Write(buffer, 0, sizeof(int));
		}
	}

	public void WriteQuaternion(Quaternion data)
	{
		flushed = false;
		if (cachedStream == null)
		{
			cachedStream = new MemoryStream(DefaultStreamSize);
		}

		float[] component = new float[1];
		for (int i = 0; i < 4; ++i)
		{
			component[0] = data[i];
			System.Buffer.BlockCopy(component, 0, buffer, 0, sizeof(int));
			cachedStream.Write(buffer, 0, sizeof(int));
		}
	}

	public void WriteColor(Color data)
	{
		flushed = false;
		if (cachedStream == null)
		{
			cachedStream = new MemoryStream(DefaultStreamSize);
		}

		float[] component = new float[1];
		for (int i = 0; i < 4; ++i)
		{
			component[0] = data[i];
			System.Buffer.BlockCopy(component, 0, buffer, 0, sizeof(int));
			cachedStream.Write(buffer, 0, sizeof(int));
		}
	}

	#endregion // Public
}
