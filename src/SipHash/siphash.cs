using System;

namespace SipHash
{
    /// <summary>
    /// SipHash-c-d: the 64-bit keyed hash the log files carry for their header (LogFileV2).
    /// </summary>
    public static class siphash
    {
        static ulong rotl(ulong x, int b)
        {
            return (x << b) | (x >> (64 - b));
        }

        static void round(ref ulong v0, ref ulong v1, ref ulong v2, ref ulong v3)
        {
            v0 += v1; v1 = rotl(v1, 13); v1 ^= v0; v0 = rotl(v0, 32);
            v2 += v3; v3 = rotl(v3, 16); v3 ^= v2;
            v0 += v3; v3 = rotl(v3, 21); v3 ^= v0;
            v2 += v1; v1 = rotl(v1, 17); v1 ^= v2; v2 = rotl(v2, 32);
        }

        /// <summary>
        /// The hash of the first len bytes of data under the 16-byte key, with c compression
        /// rounds per 8-byte block and d finalisation rounds.
        /// </summary>
        public static ulong siphash_compute(byte[] key, byte[] data, int len, int c, int d)
        {
            ulong k0 = BitConverter.ToUInt64(key, 0);
            ulong k1 = BitConverter.ToUInt64(key, 8);
            ulong v0 = 0x736f6d6570736575UL ^ k0;
            ulong v1 = 0x646f72616e646f6dUL ^ k1;
            ulong v2 = 0x6c7967656e657261UL ^ k0;
            ulong v3 = 0x7465646279746573UL ^ k1;

            int end = len - len % 8;
            for (int i = 0; i < end; i += 8)
            {
                ulong m = BitConverter.ToUInt64(data, i);
                v3 ^= m;
                for (int r = 0; r < c; r++) round(ref v0, ref v1, ref v2, ref v3);
                v0 ^= m;
            }

            ulong b = (ulong)len << 56;
            for (int i = 0; i < len % 8; i++)
                b |= (ulong)data[end + i] << (8 * i);
            v3 ^= b;
            for (int r = 0; r < c; r++) round(ref v0, ref v1, ref v2, ref v3);
            v0 ^= b;

            v2 ^= 0xff;
            for (int r = 0; r < d; r++) round(ref v0, ref v1, ref v2, ref v3);
            return v0 ^ v1 ^ v2 ^ v3;
        }
    }
}
