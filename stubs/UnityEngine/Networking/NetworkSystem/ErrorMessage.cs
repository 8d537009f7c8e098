// Stand-in for UNET's ErrorMessage: a network error code.
namespace UnityEngine.Networking.NetworkSystem
{
    public partial class ErrorMessage : MessageBase
    {
        public int errorCode;

        public override void Serialize(NetworkWriter writer) { writer.Write((ushort)errorCode); }
        public override void Deserialize(NetworkReader reader) { errorCode = reader.ReadUInt16(); }
    }
}
