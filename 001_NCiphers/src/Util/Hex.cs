/*
 * Public hex helpers that pass straight through to the BouncyCastle Hex encoder for decoding and
 * encoding.
 */
using Org.BouncyCastle.Utilities.Encoders;

namespace NCiphers.Util
{
    public class Hex
    {
        public static byte[] Decode(string data)
        {
            return Org.BouncyCastle.Utilities.Encoders.Hex.Decode(data);
        }

        public static string Encode(byte[] data)
        {
            return Org.BouncyCastle.Utilities.Encoders.Hex.ToHexString(data);
        }
    }
}  
