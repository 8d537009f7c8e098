// Stand-in for the Unity engine's Collider base.
namespace UnityEngine
{
    public partial class Collider : Component { }
}
