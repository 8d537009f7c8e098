// Stand-in for the Unity engine's Mesh: vertex data arrays (copied in and out), bounds that follow the vertices,
// normals, and CombineMeshes.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Mesh : Object
    {
        Vector3[] meshVertices = new Vector3[0];
        Vector3[] meshNormals = new Vector3[0];
        Vector2[] meshUv = new Vector2[0];
        Color[] meshColors = new Color[0];
        int[] meshTriangles = new int[0];

        public Bounds bounds { get; set; }
        public bool isReadable { get; internal set; } = true;
        public int vertexCount { get { return meshVertices.Length; } }

        /// <summary>A copy of the vertices, as in Unity; setting them recomputes the bounds.</summary>
        public Vector3[] vertices
        {
            get { return (Vector3[])meshVertices.Clone(); }
            set { meshVertices = (Vector3[])value.Clone(); RecalculateBounds(); }
        }

        public Vector3[] normals { get { return (Vector3[])meshNormals.Clone(); } set { meshNormals = (Vector3[])value.Clone(); } }
        public Vector2[] uv { get { return (Vector2[])meshUv.Clone(); } set { meshUv = (Vector2[])value.Clone(); } }
        public Color[] colors { get { return (Color[])meshColors.Clone(); } set { meshColors = (Color[])value.Clone(); } }
        /// <summary>
        /// Indices are not checked against the vertex count in this stub, unlike Unity, which
        /// rejects triangles that reference vertices out of range and logs an error.
        /// </summary>
        public int[] triangles { get { return (int[])meshTriangles.Clone(); } set { meshTriangles = (int[])value.Clone(); } }

        public void Clear()
        {
            meshVertices = new Vector3[0];
            meshNormals = new Vector3[0];
            meshUv = new Vector2[0];
            meshColors = new Color[0];
            meshTriangles = new int[0];
            bounds = new Bounds();
        }

        public void GetVertices(List<Vector3> vertices)
        {
            vertices.Clear();
            vertices.AddRange(meshVertices);
        }

        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }

        public void RecalculateBounds()
        {
            Bounds b = new Bounds(meshVertices.Length > 0 ? meshVertices[0] : Vector3.zero, Vector3.zero);
            foreach (Vector3 v in meshVertices) b.Encapsulate(v);
            bounds = b;
        }

        /// <summary>Each vertex normal is the normalized sum of the face normals of its triangles.</summary>
        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[meshVertices.Length];
            for (int i = 0; i + 2 < meshTriangles.Length; i += 3)
            {
                int a = meshTriangles[i], b = meshTriangles[i + 1], c = meshTriangles[i + 2];
                Vector3 face = Vector3.Cross(meshVertices[b] - meshVertices[a], meshVertices[c] - meshVertices[a]);
                n[a] += face;
                n[b] += face;
                n[c] += face;
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            meshNormals = n;
        }

        /// <summary>Replaces this mesh's data by the given meshes, each moved by its transform.</summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true, bool hasLightmapData = false)
        {
            List<Vector3> verts = new List<Vector3>();
            List<int> tris = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null) continue;
                int offset = verts.Count;
                foreach (Vector3 v in ci.mesh.meshVertices) verts.Add(useMatrices ? ci.transform.MultiplyPoint3x4(v) : v);
                foreach (int t in ci.mesh.meshTriangles) tris.Add(t + offset);
            }
            // Only vertices and triangles are combined in this stub: this mesh's normals, uv and
            // colors keep their old arrays, and mergeSubMeshes and hasLightmapData are ignored,
            // whereas Unity also combines the inputs' normals, UVs and colors.
            meshTriangles = tris.ToArray();
            vertices = verts.ToArray();
        }
    }
}
