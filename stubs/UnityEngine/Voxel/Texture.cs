// Stand-in for the Unity engine's Texture (voxel area): its size in pixels.
namespace UnityEngine
{
    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }
}
