// Stand-in for the Unity engine's Renderer: draws nothing; its material, and its bounds, the mesh's in world space.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        Material ownMaterial;

        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
        public bool isPartOfStaticBatch { get; internal set; }

        /// <summary>The renderer's own copy of the shared material, made on first use.</summary>
        public Material material
        {
            get
            {
                if (sharedMaterial != null && sharedMaterial != ownMaterial) sharedMaterial = ownMaterial = Instantiate(sharedMaterial);
                return sharedMaterial;
            }
            set { sharedMaterial = ownMaterial = value; }
        }

        /// <summary>The world-space box around the MeshFilter's mesh; a zero box at the position without one.</summary>
        public Bounds bounds
        {
            get
            {
                MeshFilter filter = GetComponent<MeshFilter>();
                if (filter == null || filter.sharedMesh == null) return new Bounds(transform.position, Vector3.zero);
                Bounds local = filter.sharedMesh.bounds;
                Matrix4x4 m = transform.localToWorldMatrix;
                Bounds world = new Bounds(m.MultiplyPoint3x4(local.center), Vector3.zero);
                for (int i = 0; i < 8; i++)
                {
                    Vector3 corner = local.center + Vector3.Scale(local.extents, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                    world.Encapsulate(m.MultiplyPoint3x4(corner));
                }
                return world;
            }
        }
    }
}
