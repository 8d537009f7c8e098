// Stand-in for the Unity engine's MeshFilter: the shared mesh, and `mesh`, a copy owned by this filter.
namespace UnityEngine
{
    public partial class MeshFilter : Component
    {
        Mesh ownMesh;

        public Mesh sharedMesh { get; set; }

        /// <summary>The first read copies the shared mesh (or makes an empty one) and makes the copy the shared mesh.</summary>
        public Mesh mesh
        {
            get
            {
                if (ownMesh == null || sharedMesh != ownMesh)
                {
                    ownMesh = sharedMesh != null ? Instantiate(sharedMesh) : new Mesh();
                    sharedMesh = ownMesh;
                }
                return ownMesh;
            }
            set { sharedMesh = ownMesh = value; }
        }
    }
}
