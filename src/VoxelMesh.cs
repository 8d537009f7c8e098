using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Voxel mesh builder: a buffer of cube face quads that is flushed into one Mesh. Builder is the buffer shared
/// by the whole process; other users keep their own instance.
/// </summary>
public class VoxelMesh
{
	/// <summary>Face bits: 1 = +X, 2 = -X, 4 = +Y, 8 = -Y, 16 = +Z, 32 = -Z; 63 is the whole cube.</summary>
	public const int AllFaces = 63;

	static readonly Vector3[] faceNormals = { Vector3.right, Vector3.left, Vector3.up, Vector3.down, Vector3.forward, Vector3.back };
	// The face's right-hand axis as seen from outside; up is Cross(right, normal).
	static readonly Vector3[] faceRights = { Vector3.forward, Vector3.back, Vector3.right, Vector3.right, Vector3.left, Vector3.right };
	static readonly Vector2[] corners = { new Vector2(0, 0), new Vector2(0, 1), new Vector2(1, 1), new Vector2(1, 0) };

	static VoxelMesh builder;

	readonly List<Vector3> vertices = new List<Vector3>();
	readonly List<Vector3> normals = new List<Vector3>();
	readonly List<Color> colors = new List<Color>();
	readonly List<Vector2> uvs = new List<Vector2>();
	readonly List<int> triangles = new List<int>();

	public static VoxelMesh Builder
	{
		get { return builder ?? (builder = new VoxelMesh()); }
	}

	/// <summary>The four UVs of a quad for a sprite of the atlas, in corner order; null when there is no such sprite.</summary>
	public static Vector2[] SpriteUVs(UIAtlas atlas, string spriteName)
	{
		UISpriteData sprite = atlas != null ? atlas.GetSprite(spriteName) : null;
		Texture tex = atlas != null ? atlas.texture : null;
		if (sprite == null || tex == null || tex.width <= 0 || tex.height <= 0)
		{
			return null;
		}
		// NGUI sprite rects count y from the top of the texture.
		Rect r = Rect.MinMaxRect((float)sprite.x / tex.width, 1f - (float)(sprite.y + sprite.height) / tex.height,
			(float)(sprite.x + sprite.width) / tex.width, 1f - (float)sprite.y / tex.height);
		Vector2[] result = new Vector2[4];
		for (int i = 0; i < 4; i++)
		{
			result[i] = new Vector2(Mathf.Lerp(r.xMin, r.xMax, corners[i].x), Mathf.Lerp(r.yMin, r.yMax, corners[i].y));
		}
		return result;
	}

	/// <summary>Adds one quad per set face bit of a cube of the given edge centred on center.</summary>
	public void AddVoxelToMeshBuilder(Vector3 center, Color color, int faceMask, string spriteName, UIAtlas atlas, float size = 1f)
	{
		Vector2[] faceUVs = SpriteUVs(atlas, spriteName) ?? corners;
		float h = size * 0.5f;
		for (int face = 0; face < 6; face++)
		{
			if ((faceMask & (1 << face)) == 0)
			{
				continue;
			}
			Vector3 n = faceNormals[face], right = faceRights[face], up = Vector3.Cross(right, n);
			int start = vertices.Count;
			for (int i = 0; i < 4; i++)
			{
				vertices.Add(center + (n + right * (corners[i].x * 2f - 1f) + up * (corners[i].y * 2f - 1f)) * h);
				normals.Add(n);
				colors.Add(color);
				uvs.Add(faceUVs[i]);
			}
			// Clockwise seen from outside, which is Unity's front face.
			triangles.AddRange(new[] { start, start + 1, start + 2, start, start + 2, start + 3 });
		}
	}

	/// <summary>Writes the buffer into the given mesh, or a new one, and empties the buffer.</summary>
	public Mesh FlushVoxelMeshBuilder(Mesh existingMesh)
	{
		Mesh mesh = existingMesh ?? new Mesh();
		mesh.Clear();
		mesh.vertices = vertices.ToArray();
		mesh.normals = normals.ToArray();
		mesh.uv = uvs.ToArray();
		mesh.colors = colors.ToArray();
		mesh.triangles = triangles.ToArray();
		ResetVoxelMeshBuilder();
		return mesh;
	}

	public void ResetVoxelMeshBuilder()
	{
		vertices.Clear();
		normals.Clear();
		colors.Clear();
		uvs.Clear();
		triangles.Clear();
	}
}
