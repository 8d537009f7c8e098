// Stand-in for the Unity engine's LayerMask (math only), for running the project's nodes outside Unity.
namespace UnityEngine
{
    public partial struct LayerMask
    {
        private int m_Mask;

        public int value { get => m_Mask; set => m_Mask = value; }

        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) { LayerMask mask; mask.m_Mask = intVal; return mask; }
    }
}
