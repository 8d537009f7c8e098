// Stand-in for the Unity engine's Projector: its material only.
namespace UnityEngine
{
    public sealed partial class Projector : Behaviour
    {
        public Material material { get; set; }
    }
}
