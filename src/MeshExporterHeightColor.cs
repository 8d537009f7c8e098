/*
 * Builds a copy of the MeshFilter's mesh whose vertex colors come from a gradient sampled by each
 * vertex's world height, and can flatten it so each triangle has one color. The abstract base sets
 * the export contract: OnPrepareForExport produces the mesh, and OnPostProcessExportedAsset puts
 * an exported mesh back on the owner's MeshFilter when applyExportedMeshToOwner is set. The
 * derived class reuses one generated mesh across calls. It first copies the geometry and computes
 * per-vertex colors, then for flat shading averages those colors per triangle and gives each
 * triangle its own vertices.
 */
using UnityEngine;
using System.Collections.Generic;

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
	/// Only assigns when the flag is set, so with applyExportedMeshToOwner false the owner keeps
	/// its current mesh.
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

	/// <summary>
	/// Kept between calls and cleared in place on later exports, so each call returns the same Mesh
	/// object.
	/// </summary>
	private Mesh generatedMesh;

	#region Public

	public override Mesh OnPrepareForExport()
	{
		MeshFilter meshFilter = GetComponent<MeshFilter>();
		// Prefers the shared mesh and uses the instance mesh only when no shared mesh is assigned.
		Mesh sourceMesh = meshFilter != null ? (meshFilter.sharedMesh != null ? meshFilter.sharedMesh : meshFilter.mesh) : null;

		if (generatedMesh == null)
		{
			generatedMesh = new Mesh();
		}
		else
		{
			generatedMesh.Clear();
		}


		// Flat shading needs a non-zero height range as well as the flag.
		bool doFlatShading = heightVertexColorMaxY != heightVertexColorMinY && flatShadingWithVertexColor;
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
				// Maps world height to gradient time, for example minY 0, maxY 10 and world y 2.5
				// give 0.25.
				normalizedValue = (worldVertex.y - heightVertexColorMinY) / (heightVertexColorMaxY - heightVertexColorMinY);
				// When clamped, heights outside the range become white instead of a gradient
				// color.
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
			int[] triangles = sourceMesh.triangles;
			float sampledSets = 0.0f;
			float normalizedValue = 0.0f;
			// Each triangle gets three new vertices of its own, so neighbouring faces no longer
			// share corners and each face can have one color.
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
							// Reads the per-vertex colors from the first pass; these still use the
							// source indexing because the vertex arrays are replaced only after
							// this loop.
							colorSum[0] += generatedMesh.colors[triangles[i + j]].r;
							colorSum[1] += generatedMesh.colors[triangles[i + j]].g;
							colorSum[2] += generatedMesh.colors[triangles[i + j]].b;
							colorSum[3] += generatedMesh.colors[triangles[i + j]].a;

							sampledSets += 1.0f;
						}
					}

					// Averages only the corners whose height is in range, for example reds 0.2 and
					// 0.4 give 0.3; with no corner in range the face is white.
					colorSum = sampledSets > 0.0f ? colorSum / sampledSets : Vector4.one;
				}
				else
				{
					sampledSets = 3.0f;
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
				// The new vertex for triangle slot k sits at list index k, so every index becomes
				// its own slot number.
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
