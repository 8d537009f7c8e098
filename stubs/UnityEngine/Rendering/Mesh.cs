// Stand-in for the Unity engine's Mesh: a data holder whose bounds follow its vertices; CombineMeshes joins meshes.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Mesh : Object
    {
        Vector3[] meshVertices = new Vector3[0];
        int[] meshTriangles = new int[0];

        /// <summary>A copy of the vertices, as in Unity; setting them recomputes the bounds.</summary>
        public Vector3[] vertices
        {
            get { return (Vector3[])meshVertices.Clone(); }
            set { meshVertices = (Vector3[])value.Clone(); RecalculateBounds(); }
        }

        public int[] triangles
        {
            get { return (int[])meshTriangles.Clone(); }
            set { meshTriangles = (int[])value.Clone(); }
        }

        public int vertexCount { get { return meshVertices.Length; } }
        public Bounds bounds { get; set; }

        public void RecalculateBounds()
        {
            Bounds b = new Bounds(meshVertices.Length > 0 ? meshVertices[0] : Vector3.zero, Vector3.zero);
            foreach (Vector3 v in meshVertices) b.Encapsulate(v);
            bounds = b;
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
            meshTriangles = tris.ToArray();
            vertices = verts.ToArray();
        }
    }
}
