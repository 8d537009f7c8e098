// Stand-in for the Unity engine's Material (voxel area): the main texture an atlas reads its size from.
namespace UnityEngine
{
    public partial class Material : Object
    {
        public Texture mainTexture { get; set; }
    }
}
