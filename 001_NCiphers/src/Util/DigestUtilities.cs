/*
 * Helpers that hex-encode bytes and finish a BouncyCastle digest into a new array sized to the
 * digest output; one overload first feeds the whole input.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;

namespace NCiphers.Util
{
    internal class DigestUtilities
    {
        public static string ToHexString(byte[] ba)
        {
            return Org.BouncyCastle.Utilities.Encoders.Hex.ToHexString(ba);
        }

        public static byte[] DoFinal(IDigest digest)
        {
            // The output array is sized from the digest itself, so any digest fits.
            byte[] hash = new byte[digest.GetDigestSize()];

            digest.DoFinal(hash, 0);

            return hash;
        }

        public static byte[] DoFinal(IDigest digest, byte[] input)
        {
            // Feeds the whole input first, then finishes with the overload above.
            digest.BlockUpdate(input, 0, input.Length);
            return DoFinal(digest);
        }
    }
}
