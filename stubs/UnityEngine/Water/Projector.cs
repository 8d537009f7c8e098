// Stand-in for the Unity engine's Projector: the material it projects.
namespace UnityEngine
{
    public partial class Projector : Behaviour
    {
        public Material material { get; set; }
    }
}
