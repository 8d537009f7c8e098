// Stand-in for the Unity engine's MeshFilter: the shared mesh, and an own copy made on first use of mesh.
namespace UnityEngine
{
    public sealed partial class MeshFilter : Component
    {
        Mesh ownMesh;

        public Mesh sharedMesh { get; set; }

        /// <summary>The filter's own mesh: the shared mesh is copied once (an empty one made if none) and put in its place.</summary>
        public Mesh mesh
        {
            get
            {
                if (ownMesh == null || sharedMesh != ownMesh)
                {
                    ownMesh = sharedMesh == null ? new Mesh() : Instantiate(sharedMesh);
                    if (sharedMesh != null) ownMesh.name = sharedMesh.name + " Instance";
                    sharedMesh = ownMesh;
                }
                return ownMesh;
            }
            set { sharedMesh = ownMesh = value; }
        }
    }
}
