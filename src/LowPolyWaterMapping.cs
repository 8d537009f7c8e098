using UnityEngine;
using System.Collections.Generic;
using System.IO;

[AddComponentMenu("")]
public class MemoryStreamReader : MonoBehaviour
{
	private object cachedData;
	private MemoryStream cachedStrean;
	private byte[] buffer = new byte[sizeof(int)];
	private bool wasReset;

	#region Public

	public bool CanRead
	{
		get
		{
			// A fresh OpenStream or ResetRead reports CanRead as false until the first read clears
			// wasReset.
			return (cachedStrean != null ? (cachedStrean.Position < cachedStrean.Length && wasReset == false) : false);
		}
	}

	public bool EndOfStream
	{
		get
		{
			// With no stream, the end is reported only when no reset is pending.
			return (cachedStrean != null ? (cachedStrean.Position >= cachedStrean.Length && wasReset == false) : (wasReset == false));
		}
	}

	private void ValidateStream(object streamData)
	{
		// The stream is rebuilt only when a different object is passed; the same array reference
		// reuses the open stream.
		if (streamData != cachedData)
		{
			if (cachedStrean != null)
			{
				cachedStrean.Close();
			}

			byte[] dataIn = streamData as byte[];
			// Anything other than a byte array gives an empty stream, so every read then returns
			// defaults.
			cachedStrean = dataIn != null ? new MemoryStream(dataIn) : new MemoryStream();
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
		if (cachedStrean != null)
		{
			cachedStrean.Position = 0;
		}
	}

	public void CloseStream()
	{
		if (cachedStrean != null)
		{
			cachedStrean.Close();
			cachedStrean = null;
		}
		// Forgets the data too, so opening the same array again after a close builds a new stream.
		cachedData = null;
		wasReset = false;
	}

	public void ReadByte(out int data)
	{
		wasReset = false;
		if (cachedStrean == null || cachedStrean.Position >= cachedStrean.Length)
		{
			data = 0;
		}
		else
		{
			data = cachedStrean.ReadByte();
		}
	}

	public void ReadInt(out int data)
	{
		wasReset = false;
		// Values use BitConverter in machine byte order and must match the writer; a short read
		// gives 0.
		if (cachedStrean == null || cachedStrean.Read(buffer, 0, sizeof(int)) != sizeof(int))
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
		if (cachedStrean == null || cachedStrean.Read(buffer, 0, sizeof(int)) != sizeof(int))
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
			if (cachedStrean == null || cachedStrean.Read(buffer, 0, sizeof(int)) != sizeof(int))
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
			if (cachedStrean == null || cachedStrean.Read(buffer, 0, sizeof(int)) != sizeof(int))
			{
				break;
			}
			data[i] = System.BitConverter.ToSingle(buffer, 0);
		}
	}

	public void ReadQuaternion(out Quaternion data)
	{
		wasReset = false;
		// Reading stops early on short data and keeps identity for the unread components.
		data = Quaternion.identity;
		for (int i = 0; i < 4; ++i)
		{
			if (cachedStrean == null || cachedStrean.Read(buffer, 0, sizeof(int)) != sizeof(int))
			{
				break;
			}
			data[i] = System.BitConverter.ToSingle(buffer, 0);
		}
	}

	public void ReadColor(out Color data)
	{
		wasReset = false;
		// A short read leaves the remaining channels black, with alpha at 0.
		data = Color.black;
		for (int i = 0; i < 4; ++i)
		{
			if (cachedStrean == null || cachedStrean.Read(buffer, 0, sizeof(int)) != sizeof(int))
			{
				break;
			}
			data[i] = System.BitConverter.ToSingle(buffer, 0);
		}
	}

	#endregion // Public
}

[AddComponentMenu("")]
public class MemoryStreamWriter : MonoBehaviour
{
	static private readonly int DefaultStreamSize = 2048;
	private MemoryStream cachedStrean;
	private byte[] buffer = new byte[sizeof(int)];
	private byte[] emptyStream = new byte[0];
	private bool flushed;

	#region Public

	public bool FlushedToData
	{
		get { return flushed; }
	}

	/// <summary>
	/// Returns the shared empty array when nothing was written; otherwise the stream is closed, so
	/// the next write starts a new buffer.
	/// </summary>
	public void FlushToData(out object streamData)
	{
		if (cachedStrean == null)
		{
			streamData = emptyStream;
		}
		else
		{
			streamData = cachedStrean.ToArray();
			cachedStrean.Close();
			cachedStrean = null;
		}
		flushed = true;
	}

	public void CloseStream()
	{
		if (cachedStrean != null)
		{
			cachedStrean.Close();
			cachedStrean = null;
		}
		flushed = false;
	}

	public void WriteByte(byte data)
	{
		flushed = false;
		if (cachedStrean == null)
		{
			cachedStrean = new MemoryStream(DefaultStreamSize);
		}
		cachedStrean.WriteByte(data);
	}

	public void WriteInt(int data)
	{
		flushed = false;
		if (cachedStrean == null)
		{
			cachedStrean = new MemoryStream(DefaultStreamSize);
		}
		// BlockCopy copies raw memory in machine byte order, matching BitConverter in the reader.
		System.Buffer.BlockCopy(new int[] { data }, 0, buffer, 0, sizeof(int));
		cachedStrean.Write(buffer, 0, sizeof(int));
	}

	public void WriteFloat(float data)
	{
		flushed = false;
		if (cachedStrean == null)
		{
			cachedStrean = new MemoryStream(DefaultStreamSize);
		}
		System.Buffer.BlockCopy(new float[] { data }, 0, buffer, 0, sizeof(int));
		cachedStrean.Write(buffer, 0, sizeof(int));
	}

	public void WriteVector3(Vector3 data)
	{
		flushed = false;
		if (cachedStrean == null)
		{
			cachedStrean = new MemoryStream(DefaultStreamSize);
		}

		// Each component is written as four bytes, so a Vector3 takes 12 bytes and a Vector4,
		// Quaternion or Color takes 16.
		float[] bytes = new float[1];
		for (int i = 0; i < 3; ++i)
		{
			bytes[0] = data[i];
			System.Buffer.BlockCopy(bytes, 0, buffer, 0, sizeof(int));
			cachedStrean.Write(buffer, 0, sizeof(int));
		}
	}

	public void WriteVector4(Vector4 data)
	{
		flushed = false;
		if (cachedStrean == null)
		{
			cachedStrean = new MemoryStream(DefaultStreamSize);
		}

		float[] bytes = new float[1];
		for (int i = 0; i < 4; ++i)
		{
			bytes[0] = data[i];
			System.Buffer.BlockCopy(bytes, 0, buffer, 0, sizeof(int));
			cachedStrean.Write(buffer, 0, sizeof(int));
		}
	}

	public void WriteQuaternion(Quaternion data)
	{
		flushed = false;
		if (cachedStrean == null)
		{
			cachedStrean = new MemoryStream(DefaultStreamSize);
		}

		float[] bytes = new float[1];
		for (int i = 0; i < 4; ++i)
		{
			bytes[0] = data[i];
			System.Buffer.BlockCopy(bytes, 0, buffer, 0, sizeof(int));
			cachedStrean.Write(buffer, 0, sizeof(int));
		}
	}

	public void WriteColor(Color data)
	{
		flushed = false;
		if (cachedStrean == null)
		{
			cachedStrean = new MemoryStream(DefaultStreamSize);
		}

		float[] bytes = new float[1];
		for (int i = 0; i < 4; ++i)
		{
			bytes[0] = data[i];
			System.Buffer.BlockCopy(bytes, 0, buffer, 0, sizeof(int));
			cachedStrean.Write(buffer, 0, sizeof(int));
		}
	}

	#endregion // Public
}

[AddComponentMenu("")]
[RequireComponent(typeof(MeshFilter))]
public abstract class MeshExportBehavior : MonoBehaviour
{
	public abstract Mesh OnPrepareForExport();

	[HideInInspector]
	public string bakeExportPath = "/Content/Meshes";
	public bool applyExportedMeshToOwner = true;

	#region Protected

	/// <summary>
	/// Swaps the owner's mesh for the exported asset only when applyExportedMeshToOwner is set.
	/// </summary>
	public virtual void OnPostProcessExportedAsset(Mesh meshPrefab)
	{
		MeshFilter meshFilter = GetComponent<MeshFilter>();
		if (meshFilter != null && applyExportedMeshToOwner)
		{
			meshFilter.sharedMesh = meshPrefab;
		}
	}

	#endregion // Protected
}

[AddComponentMenu("Scripts/Visuals/Mesh Exporter (Height Color)")]
public class MeshExporterHeightColor : MeshExportBehavior
{
	public float heightVertexColorMinY;
	public float heightVertexColorMaxY;
	public bool heightVertexColorClampedToGradient;
	public Gradient heightVertexColorGradient;
	public bool flatShadingWithVertexColor;
	public bool flatShadingClampedToHeightGradient;

	private Mesh generatedMesh;

	#region Public

	public override Mesh OnPrepareForExport()
	{
		bool applyFlatMeshProcess = true;

		MeshFilter meshFilter = GetComponent<MeshFilter>();
		// Prefers the shared mesh; the mesh property is used only when it is null.
		Mesh sourceMesh = meshFilter != null ? (meshFilter.sharedMesh != null ? meshFilter.sharedMesh : meshFilter.mesh) : null;

		if (generatedMesh == null)
		{
			generatedMesh = new Mesh();
		}
		else
		{
			generatedMesh.Clear();
		}


		// Equal min and max heights turn off flat shading, but the colour loop below still divides
		// by their difference of zero.
		bool doFlatShading = heightVertexColorMaxY != heightVertexColorMinY && (flatShadingWithVertexColor == applyFlatMeshProcess);
		if (sourceMesh != null)
		{
			generatedMesh.vertices = sourceMesh.vertices;
			generatedMesh.normals = sourceMesh.normals;
			generatedMesh.uv = sourceMesh.uv;
			generatedMesh.triangles = sourceMesh.triangles;

			Color[] vColors = new Color[sourceMesh.vertexCount];
			Vector3 worldVertex = Vector3.zero;
			float normalizedValue = 0.0f;
			for (int i = 0; i < sourceMesh.vertexCount; ++i)
			{
				worldVertex = transform.TransformPoint(sourceMesh.vertices[i]);
				// With min 0 and max 10, a world height of 2.5 gives 0.25 on the gradient.
				normalizedValue = (worldVertex.y - heightVertexColorMinY) / (heightVertexColorMaxY - heightVertexColorMinY);
				// When clamped, heights outside the range become white instead of the gradient end
				// colour.
				vColors[i] = !heightVertexColorClampedToGradient || (normalizedValue >= 0.0f && normalizedValue <= 1.0f) ? heightVertexColorGradient.Evaluate(normalizedValue) : Color.white;
			}

			generatedMesh.colors = vColors;

			if (applyExportedMeshToOwner)
			{
				meshFilter.mesh = generatedMesh;
			}
		}

		if (doFlatShading && sourceMesh != null)
		{
			List<Vector3> newVerts = new List<Vector3>();
			List<Vector3> newNormals = new List<Vector3>();
			List<Color> newColors = new List<Color>();
			List<Vector2> newUVs = new List<Vector2>();
			Vector4 colorSum = Vector4.zero;
			Vector3 worldVertex = Vector3.zero;
			Color c = Color.white;
			// Holds a copy of the indices, rewritten in place to 0,1,2,3… as each triangle gets
			// its own three vertices.
			int[] triangles = sourceMesh.triangles;
			float sampledSets = 0.0f;
			float normalizedValue = 0.0f;
			for (int i = 0; i < triangles.Length; i += 3)
			{
				if (flatShadingClampedToHeightGradient)
				{
					colorSum = Vector4.zero;
					sampledSets = 0.0f;

					for (int j = 0; j < 3; ++j)
					{
						worldVertex = transform.TransformPoint(sourceMesh.vertices[triangles[i + j]]);
						normalizedValue = (worldVertex.y - heightVertexColorMinY) / (heightVertexColorMaxY - heightVertexColorMinY);
						if (normalizedValue >= 0.0f && normalizedValue <= 1.0f)
						{
							colorSum[0] += generatedMesh.colors[triangles[i + j]].r;
							colorSum[1] += generatedMesh.colors[triangles[i + j]].g;
							colorSum[2] += generatedMesh.colors[triangles[i + j]].b;
							colorSum[3] += generatedMesh.colors[triangles[i + j]].a;

							sampledSets += 1.0f;
						}
					}

					// Only in-range corners are averaged; a triangle with none of them is white.
					colorSum = sampledSets > 0.0f ? colorSum / sampledSets : Vector4.one;
				}
				else
				{
					sampledSets = 3.0f;
					// Averages the three corner colours, so one flat colour covers each face.
					colorSum[0] = generatedMesh.colors[triangles[i]].r + generatedMesh.colors[triangles[i + 1]].r + generatedMesh.colors[triangles[i + 2]].r;
					colorSum[1] = generatedMesh.colors[triangles[i]].g + generatedMesh.colors[triangles[i + 1]].g + generatedMesh.colors[triangles[i + 2]].g;
					colorSum[2] = generatedMesh.colors[triangles[i]].b + generatedMesh.colors[triangles[i + 1]].b + generatedMesh.colors[triangles[i + 2]].b;
					colorSum[3] = generatedMesh.colors[triangles[i]].a + generatedMesh.colors[triangles[i + 1]].a + generatedMesh.colors[triangles[i + 2]].a;
					colorSum /= sampledSets;
				}
				c.r = colorSum[0];
				c.g = colorSum[1];
				c.b = colorSum[2];
				c.a = colorSum[3];

				newColors.Add(c);
				newColors.Add(c);
				newColors.Add(c);
				newVerts.Add(sourceMesh.vertices[triangles[i]]);
				newVerts.Add(sourceMesh.vertices[triangles[i + 1]]);
				newVerts.Add(sourceMesh.vertices[triangles[i + 2]]);
				newNormals.Add(sourceMesh.normals[triangles[i]]);
				newNormals.Add(sourceMesh.normals[triangles[i + 1]]);
				newNormals.Add(sourceMesh.normals[triangles[i + 2]]);
				newUVs.Add(sourceMesh.uv[triangles[i]]);
				newUVs.Add(sourceMesh.uv[triangles[i + 1]]);
				newUVs.Add(sourceMesh.uv[triangles[i + 2]]);
				triangles[i] = i;
				triangles[i + 1] = i + 1;
				triangles[i + 2] = i + 2;
			}

			generatedMesh.vertices = newVerts.ToArray();
			generatedMesh.normals = newNormals.ToArray();
			generatedMesh.colors = newColors.ToArray();
			generatedMesh.uv = newUVs.ToArray();
			generatedMesh.triangles = triangles;

			if (applyExportedMeshToOwner)
			{
				meshFilter.mesh = generatedMesh;
			}
		}

		return generatedMesh;
	}

	#endregion // Public
}
