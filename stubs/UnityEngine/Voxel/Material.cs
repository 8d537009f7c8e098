// Stand-in for the Unity engine's Material (voxel area): its shader and the main texture an atlas reads its
// size from.
namespace UnityEngine
{
    public partial class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
    }
}
