// Stand-in for the Unity engine's Renderer (voxel area): draws nothing, keeps the enabled switch.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }
}
