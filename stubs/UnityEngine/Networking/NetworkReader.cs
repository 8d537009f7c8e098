// Stand-in for UNET's NetworkReader: little-endian reads from a byte buffer; reading past the end throws.
using System;
using System.Text;

namespace UnityEngine.Networking
{
    public partial class NetworkReader
    {
        readonly byte[] buffer;
        uint pos;

        public NetworkReader(byte[] buffer) { this.buffer = buffer; }

        public uint Position { get { return pos; } }

        public void SeekZero() { pos = 0; }

        public byte ReadByte()
        {
            if (pos >= buffer.Length) throw new IndexOutOfRangeException("NetworkReader:ReadByte out of range:" + pos);
            return buffer[pos++];
        }

        ulong ReadLE(int count)
        {
            ulong value = 0;
            for (int i = 0; i < count; i++) value |= (ulong)ReadByte() << (8 * i);
            return value;
        }

        public bool ReadBoolean() { return ReadByte() == 1; }
        public short ReadInt16() { return (short)ReadLE(2); }
        public ushort ReadUInt16() { return (ushort)ReadLE(2); }
        public int ReadInt32() { return (int)ReadLE(4); }
        public uint ReadUInt32() { return (uint)ReadLE(4); }
        public ulong ReadUInt64() { return ReadLE(8); }
        public float ReadSingle() { return BitConverter.Int32BitsToSingle(ReadInt32()); }
        /// <summary>
        /// Reads the id as a fixed four-byte uint, while UNET's reader reads it as a packed,
        /// variable-length uint.
        /// </summary>
        public NetworkInstanceId ReadNetworkId() { return new NetworkInstanceId(ReadUInt32()); }
        public Vector3 ReadVector3() { return new Vector3(ReadSingle(), ReadSingle(), ReadSingle()); }

        public NetworkHash128 ReadNetworkHash128()
        {
            NetworkHash128 h;
            h.hi = ReadUInt64();
            h.lo = ReadUInt64();
            return h;
        }

        public string ReadString() { return Encoding.UTF8.GetString(ReadBytes(ReadUInt16())); }

        public byte[] ReadBytes(int count)
        {
            if (count < 0) throw new IndexOutOfRangeException("NetworkReader ReadBytes " + count);
            byte[] value = new byte[count];
            for (int i = 0; i < count; i++) value[i] = ReadByte();
            return value;
        }

        /// <summary>A ushort count, then that many bytes; null for a zero count.</summary>
        public byte[] ReadBytesAndSize()
        {
            ushort count = ReadUInt16();
            return count == 0 ? null : ReadBytes(count);
        }

        public TMsg ReadMessage<TMsg>() where TMsg : MessageBase, new()
        {
            TMsg msg = new TMsg();
            msg.Deserialize(this);
            return msg;
        }
    }
}
