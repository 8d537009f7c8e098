using UnityEngine;

/// <summary>
/// One voxel object: a cube mesh on its own MeshFilter with a vertex colour and an atlas sprite.
/// </summary>
public class Voxel : MonoBehaviour
{
	public UIAtlas atlas;
	public int faceMask = VoxelMesh.AllFaces;
	Color meshColor = Color.white;
	string spriteName;

	/// <summary>The vertex colour; setting it recolours every vertex of the voxel's mesh.</summary>
	public Color MeshColor
	{
		get { return meshColor; }
		set
		{
			meshColor = value;
			Mesh mesh = OwnMesh();
			if (mesh == null)
			{
				return;
			}
			Color[] colors = new Color[mesh.vertexCount];
			for (int i = 0; i < colors.Length; i++)
			{
				colors[i] = value;
			}
			mesh.colors = colors;
		}
	}

	/// <summary>The atlas sprite; setting it maps every face to that sprite. An unknown sprite keeps the old UVs.</summary>
	public string SpriteName
	{
		get { return spriteName; }
		set
		{
			spriteName = value;
			Mesh mesh = OwnMesh();
			Vector2[] faceUVs = VoxelMesh.SpriteUVs(atlas, value);
			if (mesh == null || faceUVs == null)
			{
				return;
			}
			Vector2[] uv = new Vector2[mesh.vertexCount];
			for (int i = 0; i < uv.Length; i++)
			{
				uv[i] = faceUVs[i % 4];
			}
			mesh.uv = uv;
		}
	}

	void Start()
	{
		OwnMesh();
	}

	/// <summary>This object's own mesh on its MeshFilter; the voxel's cube is built first when there is no mesh yet.</summary>
	Mesh OwnMesh()
	{
		MeshFilter filter = GetComponent<MeshFilter>();
		if (filter == null)
		{
			return null;
		}
		if (filter.sharedMesh == null)
		{
			VoxelMesh cube = new VoxelMesh();
			cube.AddVoxelToMeshBuilder(Vector3.zero, meshColor, faceMask, spriteName, atlas);
			filter.sharedMesh = cube.FlushVoxelMeshBuilder(null);
		}
		return filter.mesh;
	}
}
