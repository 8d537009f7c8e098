// Stand-in for the Unity engine's BoxCollider: the collider NGUI widgets usually carry.
namespace UnityEngine
{
    public partial class BoxCollider : Collider { }
}
