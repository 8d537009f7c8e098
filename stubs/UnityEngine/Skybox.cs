// Stand-in for the Unity engine's Skybox component: its material only.
namespace UnityEngine
{
    public sealed partial class Skybox : Behaviour
    {
        public Material material { get; set; }
    }
}
