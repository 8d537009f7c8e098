// Stand-in for the Unity engine's MeshCollider (a type only; no physics).
namespace UnityEngine
{
    public partial class MeshCollider : Collider { }
}
