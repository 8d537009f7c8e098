// Stand-in for UNET's NetworkWriter: little-endian serialization into a growing buffer.
using System;
using System.Text;

namespace UnityEngine.Networking
{
    public partial class NetworkWriter
    {
        byte[] buffer = new byte[64];
        int pos;

        public short Position { get { return (short)pos; } }

        public void SeekZero() { pos = 0; }

        public byte[] ToArray()
        {
            byte[] copy = new byte[pos];
            Array.Copy(buffer, copy, pos);
            return copy;
        }

        public void Write(byte value)
        {
            if (pos == buffer.Length) Array.Resize(ref buffer, buffer.Length * 2);
            buffer[pos++] = value;
        }

        void WriteLE(ulong value, int count)
        {
            for (int i = 0; i < count; i++) Write((byte)(value >> (8 * i)));
        }

        public void Write(bool value) { Write((byte)(value ? 1 : 0)); }
        public void Write(short value) { WriteLE((ushort)value, 2); }
        public void Write(ushort value) { WriteLE(value, 2); }
        public void Write(int value) { WriteLE((uint)value, 4); }
        public void Write(uint value) { WriteLE(value, 4); }
        public void Write(ulong value) { WriteLE(value, 8); }
        public void Write(float value) { Write(BitConverter.SingleToInt32Bits(value)); }
        /// <summary>
        /// Writes the id as a fixed four bytes, while UNET's writer writes it as a packed,
        /// variable-length uint.
        /// </summary>
        public void Write(NetworkInstanceId value) { Write(value.Value); }
        public void Write(NetworkHash128 value) { Write(value.hi); Write(value.lo); }
        public void Write(Vector3 value) { Write(value.x); Write(value.y); Write(value.z); }

        /// <summary>
        /// No length limit is checked here, while UNET's writer throws for a string of 32K bytes or
        /// more.
        /// </summary>
        public void Write(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
            Write((ushort)bytes.Length);
            Write(bytes, bytes.Length);
        }

        public void Write(byte[] buffer, int count)
        {
            for (int i = 0; i < count; i++) Write(buffer[i]);
        }

        /// <summary>A ushort count, then the bytes; 00 00 for null or none.</summary>
        public void WriteBytesAndSize(byte[] buffer, int count)
        {
            if (buffer == null || count == 0)
            {
                Write((ushort)0);
                return;
            }
            if (count > ushort.MaxValue)
            {
                Debug.LogError("NetworkWriter WriteBytesAndSize: buffer is too large (" + count + ") bytes. The maximum buffer size is 64K bytes.");
                return;
            }
            Write((ushort)count);
            Write(buffer, count);
        }

        /// <summary>Restarts the writer with a size placeholder and the message type.</summary>
        public void StartMessage(short msgType)
        {
            SeekZero();
            Write((short)0);
            Write(msgType);
        }

        /// <summary>Writes the payload size (everything after the 4-byte header) at the start.</summary>
        public void FinishMessage()
        {
            ushort size = (ushort)(pos - 4);
            buffer[0] = (byte)size;
            buffer[1] = (byte)(size >> 8);
        }
    }
}
