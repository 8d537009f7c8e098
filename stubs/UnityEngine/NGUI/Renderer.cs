// Stand-in for the Unity engine's Renderer: the material it draws with.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public Material material { get; set; }
    }
}
