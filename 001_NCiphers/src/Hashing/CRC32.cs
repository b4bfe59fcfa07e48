/*
 * Computes a running CRC-32 checksum with the reflected polynomial 0xEDB88320 and a 256-entry
 * lookup table built once per process. Each Update overload folds more bytes into the stored
 * value, so the result depends on the order of calls until Reset clears it.
 */
using System;
using NCiphers.Util;

namespace NCiphers.Hashing
{
    internal class CRC32
    {

        #region Instance Fields
        private uint crc = 0;
        #endregion


		#region Static Fields
		/// <summary>
		/// Entry i is the CRC of the single byte i, which lets each later update process a whole
		/// byte in one lookup.
		/// </summary>
		static uint[] crc_table = make_crc_table();

        static uint[] make_crc_table()
        {
            uint[] crc_tbl = new uint[256];

            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                int k = 8;
                // Runs eight shift steps, one per bit of the byte, XORing in the polynomial
                // whenever the bit shifted out is 1.
                while (--k >= 0)
                {
                    if ((c & 1) != 0)
                        c = 0xedb88320 ^ (c >> 1);
                    else
                        c >>= 1;
                }
                crc_tbl[i] = c;
            }
            return crc_tbl;
        }
        #endregion

        public uint GetValue()
        {
            return crc;
        }

        public String GetValueHex()
        {
            // BitConverter uses the machine's byte order, so on a little-endian machine the hex
            // string starts with the lowest byte of the CRC.
            return DigestUtilities.ToHexString(BitConverter.GetBytes(GetValue()));
        }

        public void Reset()
        {
            crc = 0;
        }

        public void Update(String s)
        {
            // ASCII encoding turns each non-ASCII character into '?' before hashing, so different
            // strings can give the same CRC.
            foreach (byte bval in System.Text.UTF8Encoding.ASCII.GetBytes(s))
            {
                Update(bval);
            }
        }

        public void Update(uint bval)
        {
            // The stored CRC is kept inverted, so it is un-inverted before table steps and
            // inverted again after; a fresh value of 0 therefore starts from all ones.
            uint c = ~crc;
            // Only the low 8 bits of bval reach the table index, so larger values act as their low
            // byte.
            c = crc_table[(c ^ bval) & 0xff] ^ (c >> 8);
            crc = ~c;
        }

        public void Update(byte[] buf, int off, int len)
        {
            uint c = ~crc;
            while (--len >= 0)
            {
                c = crc_table[(c ^ buf[off++]) & 0xff] ^ (c >> 8);
            }
            crc = ~c;
        }
        public void Update(byte[] buf)
        {
            Update(buf, 0, buf.Length);
        }

        public void Update(byte[] buf, int len)
        {
            Update(buf, 0, len);
        }

        /// <summary>
        /// The low length bytes of value, most significant first.
        /// </summary>
        public static byte[] ToBytes(long value, int length)
        {
            // Each step stores the low byte and shifts right, filling from the end; for example,
            // value 0x1234 with length 3 gives 00 12 34.
            byte[] result = new byte[length];
            for (int c = length - 1; c >= 0; c--, value >>= 8)
            {
                result[c] = (byte)value;
            }
            return result;
        }
    }
}
