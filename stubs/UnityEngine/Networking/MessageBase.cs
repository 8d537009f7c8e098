// Stand-in for UNET's MessageBase: a message that writes and reads its own fields.
namespace UnityEngine.Networking
{
    public abstract partial class MessageBase
    {
        public virtual void Serialize(NetworkWriter writer) { }
        public virtual void Deserialize(NetworkReader reader) { }
    }
}
