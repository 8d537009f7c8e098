// Stand-in for the Unity engine's MeshFilter (voxel area): the shared mesh, and the object's own copy of it
// made on first use of mesh.
namespace UnityEngine
{
    public sealed partial class MeshFilter : Component
    {
        Mesh ownMesh;

        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            get
            {
                if (ownMesh == null || sharedMesh != ownMesh)
                {
                    sharedMesh = ownMesh = sharedMesh == null ? new Mesh() : Instantiate(sharedMesh);
                }
                return ownMesh;
            }
            set { sharedMesh = ownMesh = value; }
        }
    }
}
