// Stand-in for the Unity engine's RaycastHit: what a raycast hit.
namespace UnityEngine
{
    public partial struct RaycastHit
    {
        internal Collider m_Collider;

        public Collider collider { get { return m_Collider; } }
    }
}
