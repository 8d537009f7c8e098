// Stand-in for UNET's NetworkHash128: a 16-byte asset id shown as 32 hex digits.
using System;

namespace UnityEngine.Networking
{
    public partial struct NetworkHash128
    {
        internal ulong hi, lo;

        public bool IsValid() { return hi != 0 || lo != 0; }

        /// <summary>Reads up to 32 hex digits, left-padded with zeros.</summary>
        public static NetworkHash128 Parse(string text)
        {
            text = (text ?? "").PadLeft(32, '0');
            NetworkHash128 h;
            h.hi = Convert.ToUInt64(text.Substring(0, 16), 16);
            h.lo = Convert.ToUInt64(text.Substring(16, 16), 16);
            return h;
        }

        public override string ToString() { return hi.ToString("x16") + lo.ToString("x16"); }
    }
}
