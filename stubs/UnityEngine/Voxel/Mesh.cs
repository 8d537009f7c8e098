// Stand-in for the Unity engine's Mesh (voxel area): the vertex data arrays, copied in and out as in Unity;
// the bounds follow the vertices.
namespace UnityEngine
{
    public partial class Mesh : Object
    {
        Vector3[] meshVertices = new Vector3[0];
        int[] meshTriangles = new int[0];
        Vector3[] meshNormals = new Vector3[0];
        Color[] meshColors = new Color[0];
        Vector2[] meshUV = new Vector2[0];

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

        public Vector3[] normals { get { return (Vector3[])meshNormals.Clone(); } set { meshNormals = (Vector3[])value.Clone(); } }
        public Color[] colors { get { return (Color[])meshColors.Clone(); } set { meshColors = (Color[])value.Clone(); } }
        public Vector2[] uv { get { return (Vector2[])meshUV.Clone(); } set { meshUV = (Vector2[])value.Clone(); } }

        public int vertexCount { get { return meshVertices.Length; } }
        public Bounds bounds { get; set; }

        public void RecalculateBounds()
        {
            Bounds b = new Bounds(meshVertices.Length > 0 ? meshVertices[0] : Vector3.zero, Vector3.zero);
            foreach (Vector3 v in meshVertices) b.Encapsulate(v);
            bounds = b;
        }

        /// <summary>Empties every array and the bounds.</summary>
        public void Clear()
        {
            meshVertices = new Vector3[0];
            meshTriangles = new int[0];
            meshNormals = new Vector3[0];
            meshColors = new Color[0];
            meshUV = new Vector2[0];
            bounds = new Bounds();
        }
    }
}
