// Stand-in for UNET's NetworkInstanceId: the network id of a spawned object (0 = empty).
namespace UnityEngine.Networking
{
    public partial struct NetworkInstanceId
    {
        readonly uint m_Value;

        public NetworkInstanceId(uint value) { m_Value = value; }

        public uint Value { get { return m_Value; } }
        public bool IsEmpty() { return m_Value == 0; }

        public static readonly NetworkInstanceId Invalid = new NetworkInstanceId(uint.MaxValue);

        public static bool operator ==(NetworkInstanceId a, NetworkInstanceId b) { return a.m_Value == b.m_Value; }
        public static bool operator !=(NetworkInstanceId a, NetworkInstanceId b) { return a.m_Value != b.m_Value; }
        public override bool Equals(object obj) { return obj is NetworkInstanceId other && other.m_Value == m_Value; }
        public override int GetHashCode() { return (int)m_Value; }
        public override string ToString() { return m_Value.ToString(); }
    }
}
