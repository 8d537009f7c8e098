// Stand-in for the Unity engine's BoxCollider (a type only; no physics).
namespace UnityEngine
{
    public partial class BoxCollider : Collider { }
}
