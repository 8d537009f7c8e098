// Stand-in for the Unity engine's MeshFilter (voxel area): holds the mesh drawn by the object.
namespace UnityEngine
{
    public partial class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }
}
