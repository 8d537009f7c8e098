// Stand-in for the Unity engine's CombineInstance: one mesh and its transform for Mesh.CombineMeshes.
namespace UnityEngine
{
    public partial struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public Matrix4x4 transform { get; set; }
    }
}
