// Stand-in for the Unity engine's Collider: a component that can be switched off.
namespace UnityEngine
{
    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
}
