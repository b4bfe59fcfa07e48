/*
 * Computes message digests and CRC32 checksums over byte arrays, UTF-8 strings, streams and files,
 * returning either raw bytes or a hex string. Each per-algorithm method builds a fresh
 * BouncyCastle digest object and passes it to one of the private Digest overloads. Those overloads
 * differ only in how the input bytes reach the digest: strings are UTF-8 encoded first, files are
 * opened and sent through the stream overload, and streams are read in 1024-byte chunks. The Hex
 * variants wrap the byte results with ToHexString. Two enum-driven entry points map a
 * HashAlgorithms value either to a finished digest or to an unused IDigest that the caller feeds
 * itself. The class holds no mutable state, so separate calls never share a digest instance.
 */
using System;
using System.Text;
using Org.BouncyCastle.Crypto.Digests;
using System.IO;
using NCiphers.Util;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Utilities.Encoders;

namespace NCiphers.Hashing
{
    public class HashTools
    {
        /**
        * The size of the buffer to use.
        */
        private const int STREAM_BUFFER_LENGTH = 1024;

        public static  byte[] Digest(HashAlgorithms hashFunction, String password)
        {
            // Encodes the text as UTF-8 before hashing, so the same characters always give the
            // same bytes; for example "é" becomes the two bytes C3 A9. A null string makes
            // Encoding.UTF8.GetBytes throw ArgumentNullException before any digest is built.
            return Digest(hashFunction, Encoding.UTF8.GetBytes(password));
        }

        /// <summary>
        /// Returns a new, unused digest that the caller feeds with BlockUpdate and finishes itself,
        /// which suits data that arrives in pieces. It accepts the same fifteen HashAlgorithms
        /// values as the byte-array Digest overload below.
        /// </summary>
        public static  IDigest CreateDigestAlgorithm(HashAlgorithms hashFunction)
        {
            switch (hashFunction)
            {
                case HashAlgorithms.GOST:
                    return new Gost3411Digest();
                case HashAlgorithms.MD2:
                    return new MD2Digest();
                case HashAlgorithms.MD5:
                    return new MD5Digest();
                case HashAlgorithms.MD4:
                    return new MD4Digest();
                case HashAlgorithms.RipeMD128:
                    return new RipeMD128Digest();
                case HashAlgorithms.RipeMD160:
                    return new RipeMD160Digest();
                case HashAlgorithms.RipeMD256:
                    return new RipeMD256Digest();
                case HashAlgorithms.RipeMD320:
                    return new RipeMD320Digest();
                case HashAlgorithms.SHA1:
                    return new Sha1Digest();
                case HashAlgorithms.SHA224:
                    return new Sha224Digest();
                case HashAlgorithms.SHA256:
                    return new Sha256Digest();
                case HashAlgorithms.SHA384:
                    return new Sha384Digest();
                case HashAlgorithms.SHA512:
                    return new Sha512Digest();
                case HashAlgorithms.Whirlpool:
                    return new WhirlpoolDigest();
                case HashAlgorithms.Tiger:
                    return new TigerDigest();
                default:
                    // Concatenating with an empty string turns the enum into its name, or into its
                    // number for an undefined value such as 99. The NotSupportedException message
                    // therefore says which value was rejected.
                    throw new NotSupportedException(hashFunction + "");
            }
        }

        /// <summary>
        /// Dispatches to the per-algorithm byte-array helpers, each of which creates its own
        /// digest, so the result equals calling, for example, Sha256(input) directly. A new
        /// algorithm has to be added to both this switch and CreateDigestAlgorithm, or the two will
        /// disagree about which values are supported.
        /// </summary>
        public static  byte[] Digest(HashAlgorithms hashFunction, byte[] input)
        {
            switch (hashFunction)
            {
                case HashAlgorithms.GOST:

                    // Goes straight to the private Digest overload instead of through GOST(input).
                    // Both paths build a Gost3411Digest, so the output is the same.
                    return Digest(new Gost3411Digest(), input);
                case HashAlgorithms.MD2:
                    return MD2(input);
                case HashAlgorithms.MD5:
                    return MD5(input);
                case HashAlgorithms.MD4:
                    return MD4(input);
                case HashAlgorithms.RipeMD128:
                    return RipeMD128(input);
                case HashAlgorithms.RipeMD160:
                    return RipeMD160(input);
                case HashAlgorithms.RipeMD256:
                    return RipeMD256(input);
                case HashAlgorithms.RipeMD320:
                    return RipeMD320(input);
                case HashAlgorithms.SHA1:
                    return Sha1(input);
                case HashAlgorithms.SHA224:
                    return Sha224(input);
                case HashAlgorithms.SHA256:
                    return Sha256(input);
                case HashAlgorithms.SHA384:
                    return Sha384(input);
                case HashAlgorithms.SHA512:
                    return Sha512(input);
                case HashAlgorithms.Whirlpool:
                    return Whirlpool(input);
                case HashAlgorithms.Tiger:
                    return Tiger(input);
                default:
                    throw new NotSupportedException(hashFunction + "");
            }
        }

        private static String ToHexString(Byte[] data)
        {
            // BouncyCastle's Hex encoder writes two lowercase hex characters per byte, so a
            // 16-byte MD5 result becomes a 32-character string.
            return Org.BouncyCastle.Utilities.Encoders.Hex.ToHexString(data);
        }

        // Digests
        private static Byte[] Digest(IDigest digest, Byte[] data)
        {
            // Every byte and string input ends here: the whole array goes to
            // DigestUtilities.DoFinal together with the digest the caller has just created.
            return DigestUtilities.DoFinal(digest, data);
        }

        private static Byte[] Digest(IDigest digest, string data)
        {
            // Uses the same UTF-8 encoding as the public string overloads, so MD5("abc") and
            // MD5(Encoding.UTF8.GetBytes("abc")) agree.
            return DigestUtilities.DoFinal(digest, Encoding.UTF8.GetBytes(data));
        }

        private static Byte[] Digest(IDigest digest, FileInfo file)
        {
            // A null file reports an ArgumentNullException naming "file", instead of a
            // NullReferenceException from OpenRead.
            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            // The using block closes the file even when reading or hashing throws; a missing file
            // fails inside OpenRead.
            using (Stream fs = file.OpenRead())
            {
                return Digest(digest, fs);
            }
        }

        /// <summary>
        /// Reads from the stream's current position to its end, and never seeks or closes the
        /// stream. The caller keeps ownership and must rewind first if the stream has already been
        /// read.
        /// </summary>
        private static Byte[] Digest(IDigest digest, Stream data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // One 1024-byte buffer is reused for every read; only the first len bytes of each read
            // are fed to the digest.
            byte[] buffer = new byte[STREAM_BUFFER_LENGTH];
            int len;
            // Read may return fewer bytes than requested, so the loop continues until Read returns
            // 0. For example, a 2500-byte stream might arrive as 1024, 1024 and 452 bytes, then 0.
            // An empty stream skips the loop and yields the digest of zero bytes.
            while ((len = data.Read(buffer, 0, STREAM_BUFFER_LENGTH)) > 0)
            {
                digest.BlockUpdate(buffer, 0, len);
            }

            // Uses the single-argument DoFinal because all the data is already inside the digest
            // after the loop.
            return DigestUtilities.DoFinal(digest);
        }

        // MD5

        public static String MD5Hex(Byte[] data)
        {
            // Every Hex method follows this pattern: compute the raw digest with the matching
            // overload, then hex-encode it. The string is always twice as long as the digest.
            return ToHexString(MD5(data));
        }

        /**
         * Calculate the MD5 Digest for the specified data.
         * Hex encoded.
         * 
         * @param data  The data.
         * @return  The Hex encoded representation of the digest.
         */
        public static String MD5Hex(String data)
        {
            return ToHexString(MD5(data));
        }

        public static String MD5Hex(Stream data)
        {
            // The stream is consumed from its current position, so hashing the same stream a
            // second time without rewinding covers only what is left.
            return ToHexString(MD5(data));
        }

        public static String MD5Hex(FileInfo file)
        {
            // The file is opened, read to the end and closed within this call.
            return ToHexString(MD5(file));
        }

        public static Byte[] MD5(Byte[] data)
        {
            // A new MD5Digest per call keeps calls independent; the result is 16 bytes, or 32 hex
            // characters.
            return Digest(new MD5Digest(), data);
        }

        public static Byte[] MD5(String data)
        {
            return Digest(new MD5Digest(), data);
        }

        public static Byte[] MD5(Stream data)
        {
            return Digest(new MD5Digest(), data);
        }

        public static Byte[] MD5(FileInfo file)
        {
            return Digest(new MD5Digest(), file);
        }


        // MD4

        public static String MD4Hex(Byte[] data)
        {
            return ToHexString(MD4(data));
        }

        public static String MD4Hex(String data)
        {
            return ToHexString(MD4(data));
        }

        public static String MD4Hex(Stream data)
        {
            return ToHexString(MD4(data));
        }

        public static String MD4Hex(FileInfo file)
        {
            return ToHexString(MD4(file));
        }

        public static Byte[] MD4(Byte[] data)
        {
            // Like MD5, MD4 yields 16 bytes, built on its own MD4Digest.
            return Digest(new MD4Digest(), data);
        }

        public static Byte[] MD4(String data)
        {
            return Digest(new MD4Digest(), data);
        }

        public static Byte[] MD4(Stream data)
        {
            return Digest(new MD4Digest(), data);
        }

        public static Byte[] MD4(FileInfo file)
        {
            return Digest(new MD4Digest(), file);
        }


        // MD2

        public static String MD2Hex(Byte[] data)
        {
            return ToHexString(MD2(data));
        }

        public static String MD2Hex(String data)
        {
            return ToHexString(MD2(data));
        }

        public static String MD2Hex(Stream data)
        {
            return ToHexString(MD2(data));
        }

        public static String MD2Hex(FileInfo file)
        {
            return ToHexString(MD2(file));
        }

        public static Byte[] MD2(Byte[] data)
        {
            // MD2 also yields 16 bytes, or 32 hex characters.
            return Digest(new MD2Digest(), data);
        }

        public static Byte[] MD2(String data)
        {
            return Digest(new MD2Digest(), data);
        }

        public static Byte[] MD2(Stream data)
        {
            return Digest(new MD2Digest(), data);
        }

        public static Byte[] MD2(FileInfo file)
        {
            return Digest(new MD2Digest(), file);
        }


        // SHA1

        public static String Sha1Hex(Byte[] data)
        {
            return ToHexString(Sha1(data));
        }

        public static String Sha1Hex(String data)
        {
            // Hashes the UTF-8 bytes of the text; an empty string hashes zero bytes rather than
            // failing.
            return ToHexString(Sha1(data));
        }

        public static String Sha1Hex(Stream data)
        {
            return ToHexString(Sha1(data));
        }

        public static String Sha1Hex(FileInfo file)
        {
            return ToHexString(Sha1(file));
        }

        public static Byte[] Sha1(Byte[] data)
        {
            // SHA-1 yields 20 bytes, or 40 hex characters.
            return Digest(new Sha1Digest(), data);
        }

        public static Byte[] Sha1(String data)
        {
            return Digest(new Sha1Digest(), data);
        }

        public static Byte[] Sha1(Stream data)
        {
            return Digest(new Sha1Digest(), data);
        }

        public static Byte[] Sha1(FileInfo file)
        {
            // Opens, reads and closes the file within the call, through the private FileInfo
            // overload.
            return Digest(new Sha1Digest(), file);
        }

        // SHA224

        public static String Sha224Hex(Byte[] data)
        {
            return ToHexString(Sha224(data));
        }

        public static String Sha224Hex(String data)
        {
            return ToHexString(Sha224(data));
        }

        public static String Sha224Hex(Stream data)
        {
            return ToHexString(Sha224(data));
        }

        public static String Sha224Hex(FileInfo file)
        {
            return ToHexString(Sha224(file));
        }

        public static Byte[] Sha224(Byte[] data)
        {
            // SHA-224 yields 28 bytes, or 56 hex characters.
            return Digest(new Sha224Digest(), data);
        }

        public static Byte[] Sha224(String data)
        {
            return Digest(new Sha224Digest(), data);
        }

        public static Byte[] Sha224(Stream data)
        {
            return Digest(new Sha224Digest(), data);
        }

        public static Byte[] Sha224(FileInfo file)
        {
            return Digest(new Sha224Digest(), file);
        }

        // SHA256

        public static String Sha256Hex(Byte[] data)
        {
            return ToHexString(Sha256(data));
        }

        public static String Sha256Hex(String data)
        {
            return ToHexString(Sha256(data));
        }

        public static String Sha256Hex(Stream data)
        {
            return ToHexString(Sha256(data));
        }

        public static String Sha256Hex(FileInfo file)
        {
            return ToHexString(Sha256(file));
        }

        public static Byte[] Sha256(Byte[] data)
        {
            // SHA-256 yields 32 bytes, or 64 hex characters.
            return Digest(new Sha256Digest(), data);
        }

        public static Byte[] Sha256(String data)
        {
            return Digest(new Sha256Digest(), data);
        }

        public static Byte[] Sha256(Stream data)
        {
            return Digest(new Sha256Digest(), data);
        }

        public static Byte[] Sha256(FileInfo file)
        {
            return Digest(new Sha256Digest(), file);
        }

        // SHA384

        public static String Sha384Hex(Byte[] data)
        {
            return ToHexString(Sha384(data));
        }

        public static String Sha384Hex(String data)
        {
            return ToHexString(Sha384(data));
        }

        public static String Sha384Hex(Stream data)
        {
            return ToHexString(Sha384(data));
        }

        public static String Sha384Hex(FileInfo file)
        {
            return ToHexString(Sha384(file));
        }

        public static Byte[] Sha384(Byte[] data)
        {
            // SHA-384 yields 48 bytes, or 96 hex characters.
            return Digest(new Sha384Digest(), data);
        }

        public static Byte[] Sha384(String data)
        {
            return Digest(new Sha384Digest(), data);
        }

        public static Byte[] Sha384(Stream data)
        {
            return Digest(new Sha384Digest(), data);
        }

        public static Byte[] Sha384(FileInfo file)
        {
            return Digest(new Sha384Digest(), file);
        }

        // SHA512

        public static String Sha512Hex(Byte[] data)
        {
            return ToHexString(Sha512(data));
        }

        public static String Sha512Hex(String data)
        {
            return ToHexString(Sha512(data));
        }

        public static String Sha512Hex(Stream data)
        {
            return ToHexString(Sha512(data));
        }

        public static String Sha512Hex(FileInfo file)
        {
            return ToHexString(Sha512(file));
        }

        public static Byte[] Sha512(Byte[] data)
        {
            // SHA-512 yields 64 bytes, or 128 hex characters.
            return Digest(new Sha512Digest(), data);
        }

        public static Byte[] Sha512(String data)
        {
            return Digest(new Sha512Digest(), data);
        }

        public static Byte[] Sha512(Stream data)
        {
            return Digest(new Sha512Digest(), data);
        }

        public static Byte[] Sha512(FileInfo file)
        {
            return Digest(new Sha512Digest(), file);
        }

        // RipeMD128

        public static String RipeMD128Hex(Byte[] data)
        {
            return ToHexString(RipeMD128(data));
        }

        public static String RipeMD128Hex(String data)
        {
            return ToHexString(RipeMD128(data));
        }

        public static String RipeMD128Hex(Stream data)
        {
            return ToHexString(RipeMD128(data));
        }

        public static String RipeMD128Hex(FileInfo file)
        {
            return ToHexString(RipeMD128(file));
        }

        public static Byte[] RipeMD128(Byte[] data)
        {
            // RIPEMD-128 yields 16 bytes, so its hex form is 32 characters, the same length as
            // MD5.
            return Digest(new RipeMD128Digest(), data);
        }

        public static Byte[] RipeMD128(String data)
        {
            return Digest(new RipeMD128Digest(), data);
        }

        public static Byte[] RipeMD128(Stream data)
        {
            return Digest(new RipeMD128Digest(), data);
        }

        public static Byte[] RipeMD128(FileInfo file)
        {
            return Digest(new RipeMD128Digest(), file);
        }

        // RipeMD160

        public static String RipeMD160Hex(Byte[] data)
        {
            return ToHexString(RipeMD160(data));
        }

        public static String RipeMD160Hex(String data)
        {
            return ToHexString(RipeMD160(data));
        }

        public static String RipeMD160Hex(Stream data)
        {
            return ToHexString(RipeMD160(data));
        }

        public static String RipeMD160Hex(FileInfo file)
        {
            return ToHexString(RipeMD160(file));
        }

        public static Byte[] RipeMD160(Byte[] data)
        {
            // RIPEMD-160 yields 20 bytes, or 40 hex characters.
            return Digest(new RipeMD160Digest(), data);
        }

        public static Byte[] RipeMD160(String data)
        {
            return Digest(new RipeMD160Digest(), data);
        }

        public static Byte[] RipeMD160(Stream data)
        {
            return Digest(new RipeMD160Digest(), data);
        }

        public static Byte[] RipeMD160(FileInfo file)
        {
            return Digest(new RipeMD160Digest(), file);
        }

        // RipeMD256

        public static String RipeMD256Hex(Byte[] data)
        {
            return ToHexString(RipeMD256(data));
        }

        public static String RipeMD256Hex(String data)
        {
            return ToHexString(RipeMD256(data));
        }

        public static String RipeMD256Hex(Stream data)
        {
            return ToHexString(RipeMD256(data));
        }

        public static String RipeMD256Hex(FileInfo file)
        {
            return ToHexString(RipeMD256(file));
        }

        public static Byte[] RipeMD256(Byte[] data)
        {
            // RIPEMD-256 yields 32 bytes, or 64 hex characters.
            return Digest(new RipeMD256Digest(), data);
        }

        public static Byte[] RipeMD256(String data)
        {
            return Digest(new RipeMD256Digest(), data);
        }

        public static Byte[] RipeMD256(Stream data)
        {
            return Digest(new RipeMD256Digest(), data);
        }

        public static Byte[] RipeMD256(FileInfo file)
        {
            return Digest(new RipeMD256Digest(), file);
        }

        // RipeMD320

        public static String RipeMD320Hex(Byte[] data)
        {
            return ToHexString(RipeMD320(data));
        }

        public static String RipeMD320Hex(String data)
        {
            return ToHexString(RipeMD320(data));
        }

        public static String RipeMD320Hex(Stream data)
        {
            return ToHexString(RipeMD320(data));
        }

        public static String RipeMD320Hex(FileInfo file)
        {
            return ToHexString(RipeMD320(file));
        }

        public static Byte[] RipeMD320(Byte[] data)
        {
            // RIPEMD-320 yields 40 bytes, or 80 hex characters.
            return Digest(new RipeMD320Digest(), data);
        }

        public static Byte[] RipeMD320(String data)
        {
            return Digest(new RipeMD320Digest(), data);
        }

        public static Byte[] RipeMD320(Stream data)
        {
            return Digest(new RipeMD320Digest(), data);
        }

        public static Byte[] RipeMD320(FileInfo file)
        {
            return Digest(new RipeMD320Digest(), file);
        }

        // Tiger

        public static String TigerHex(Byte[] data)
        {
            return ToHexString(Tiger(data));
        }

        public static String TigerHex(String data)
        {
            return ToHexString(Tiger(data));
        }

        public static String TigerHex(Stream data)
        {
            return ToHexString(Tiger(data));
        }

        public static String TigerHex(FileInfo file)
        {
            return ToHexString(Tiger(file));
        }

        public static Byte[] Tiger(Byte[] data)
        {
            // Tiger yields 24 bytes, or 48 hex characters.
            return Digest(new TigerDigest(), data);
        }

        public static Byte[] Tiger(String data)
        {
            return Digest(new TigerDigest(), data);
        }

        public static Byte[] Tiger(Stream data)
        {
            return Digest(new TigerDigest(), data);
        }

        public static Byte[] Tiger(FileInfo file)
        {
            return Digest(new TigerDigest(), file);
        }

        // Whirlpool

        public static String WhirlpoolHex(Byte[] data)
        {
            return ToHexString(Whirlpool(data));
        }

        public static String WhirlpoolHex(String data)
        {
            return ToHexString(Whirlpool(data));
        }

        public static String WhirlpoolHex(Stream data)
        {
            return ToHexString(Whirlpool(data));
        }

        public static String WhirlpoolHex(FileInfo file)
        {
            return ToHexString(Whirlpool(file));
        }

        public static Byte[] Whirlpool(Byte[] data)
        {
            // Whirlpool yields 64 bytes, or 128 hex characters.
            return Digest(new WhirlpoolDigest(), data);
        }

        public static Byte[] Whirlpool(String data)
        {
            return Digest(new WhirlpoolDigest(), data);
        }

        public static Byte[] Whirlpool(Stream data)
        {
            return Digest(new WhirlpoolDigest(), data);
        }

        public static Byte[] Whirlpool(FileInfo file)
        {
            return Digest(new WhirlpoolDigest(), file);
        }

        // GOST

        public static String GOSTHex(Byte[] data)
        {
            return ToHexString(GOST(data));
        }

        public static String GOSTHex(String data)
        {
            return ToHexString(GOST(data));
        }

        public static String GOSTHex(Stream data)
        {
            return ToHexString(GOST(data));
        }

        public static String GOSTHex(FileInfo file)
        {
            return ToHexString(GOST(file));
        }

        public static Byte[] GOST(Byte[] data)
        {
            // The GOST digest yields 32 bytes, or 64 hex characters, and is the same one
            // Digest(HashAlgorithms.GOST, ...) uses.
            return Digest(new Gost3411Digest(), data);
        }

        public static Byte[] GOST(String data)
        {
            return Digest(new Gost3411Digest(), data);
        }

        public static Byte[] GOST(Stream data)
        {
            return Digest(new Gost3411Digest(), data);
        }

        public static Byte[] GOST(FileInfo file)
        {
            return Digest(new Gost3411Digest(), file);
        }

        // CRC32

        /**
         * Calculates the CRC32 sum of the input
         * 
         * @param data The input
         * @return The result
         */
        public static long CRC32(byte[] data)
        {
            // The class is written out in full because the enclosing method is also named CRC32;
            // inside this class the bare name resolves to the method group, not to the checksum
            // type.
            var crc32 = new NCiphers.Hashing.CRC32();
            // Passes the whole array with its length; a null array throws NullReferenceException
            // here, on data.Length.
            crc32.Update(data, data.Length);

            return crc32.GetValue();
        }

        /**
         * Calculates the CRC32 sum of the input
         * 
         * @param data The input
         * @return The result
         */
        public static long CRC32(string data)
        {
            // Uses the same UTF-8 encoding as the digests, so CRC32 of a string equals CRC32 of
            // its UTF-8 bytes.
            return CRC32(Encoding.UTF8.GetBytes(data));
        }

        /**
         * Calculates the CRC32 sum of the input
         * 
         * @param data The input
         * @return The result
         */
        public static long CRC32(Stream data)
        {
            // Unlike the byte-array overload, a null stream gets an explicit
            // ArgumentNullException.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Reads the stream in chunks, as the private Digest stream overload does: from the
            // current position to the end, leaving the stream open.
            byte[] buffer = new byte[STREAM_BUFFER_LENGTH];
            int len;
            var crc32 = new NCiphers.Hashing.CRC32();

            while ((len = data.Read(buffer, 0, STREAM_BUFFER_LENGTH)) > 0)
            {
                // Update receives the count from this read, not the buffer length, so stale bytes
                // left over from an earlier, longer read are ignored. For example, after a
                // 1024-byte read and then a 452-byte read, positions 452 to 1023 still hold old
                // data that must not be summed.
                crc32.Update(buffer, len);
            }

            return crc32.GetValue();
        }

        /**
         * Calculates the CRC32 sum of the input
         * 
         * @param file The input
         * @return The result
         */
        public static long CRC32(FileInfo file)
        {
            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            // The using block closes the file even if reading throws, and the checksum is computed
            // by the stream overload.
            using (Stream fs = file.OpenRead())
            {
                return CRC32(fs);
            }
        }

        public static String CRC32Hex(byte[] data)
        {
            // Asks CRC32.ToBytes for 4 bytes of the checksum and hex-encodes them, so the string's
            // byte order is whatever ToBytes produces.
            return ToHexString(NCiphers.Hashing.CRC32.ToBytes(CRC32(data), 4));
        }

        public static String CRC32Hex(string data)
        {
            // Encodes to UTF-8 and reuses the byte-array path, so string and byte inputs with the
            // same bytes give the same hex.
            return CRC32Hex(Encoding.UTF8.GetBytes(data));
        }

        public static String CRC32Hex(Stream data)
        {
            // Applies the same 4-byte conversion as the byte-array variant to the stream checksum.
            return ToHexString(NCiphers.Hashing.CRC32.ToBytes(CRC32(data), 4));
        }

        public static String CRC32Hex(FileInfo file)
        {
            // Applies the same 4-byte conversion to the checksum of the file's contents.
            return ToHexString(NCiphers.Hashing.CRC32.ToBytes(CRC32(file), 4));
        }
    }
}
