// Stand-in for the Unity engine's colliders: components that can be switched off; no physics.
namespace UnityEngine
{
    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public partial class BoxCollider : Collider { }
}
