// Stand-in for the Unity engine's Renderer: its own copy of the material it draws with.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        Material ownMaterial;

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
    }
}
