using System;
using System.IO;
using System.Linq;
using System.Text;
using NCiphers.Ciphers;
using NCiphers.Exceptions;
using NCiphers.Hashing;
using NCiphers.Padding;
using NCiphers.Util;
using Xunit;

namespace Tests
{
    public class NCiphersTests
    {
        /// <summary>
        /// 32 ASCII bytes, a 256-bit AES key. Other ciphers align it to their own key sizes.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("0123456789abcdef0123456789abcdef");
        /// <summary>
        /// Its length is not a multiple of 8 or 16, so unpadded encryption fails, and it holds at
        /// least 32 bytes for the two-block cases.
        /// </summary>
        private static readonly byte[] Text = Encoding.UTF8.GetBytes("A learner's lecture notes, 37 bytes.");

        public static TheoryData<string> CipherNames()
        {
            return new TheoryData<string> { "AES", "Blowfish", "Cast5", "Cast6", "Des", "Idea", "TripleDes", "Twofish" };
        }

        private static BaseCipher Create(string name)
        {
            // Looked up by name in the assembly that defines AES. An unknown name yields a null
            // type, and CreateInstance then throws.
            return (BaseCipher)Activator.CreateInstance(typeof(AES).Assembly.GetType("NCiphers.Ciphers." + name));
        }

        private static dynamic D(BaseCipher cipher)
        {
            // Returned as dynamic so that members not declared on BaseCipher bind at run time; a
            // missing member throws RuntimeBinderException.
            return cipher;
        }

        [Theory]
        [MemberData(nameof(CipherNames))]
        public void EachCipherRoundTripsInEveryMode(string name)
        {
            foreach (CipherBlockMode mode in Enum.GetValues(typeof(CipherBlockMode)))
            {
                // A new instance for each mode, so no state carries over between modes.
                BaseCipher cipher = Create(name);
                cipher.Mode = mode;
                int blockSize = D(cipher).BlockSize;
                if ((mode == CipherBlockMode.SIC && blockSize < 16) || (mode == CipherBlockMode.GOFB && blockSize != 8))
                {
                    // SIC refuses small blocks, GOFB (GOST counter mode) takes 64-bit blocks only.
                    Assert.Throws<ArgumentException>(() => cipher.EncryptBytes(Text, Key));
                    continue;
                }
                // Bytes 1 up to blockSize: exactly one block and not all zero, e.g. 1..16 for a
                // 16-byte block.
                byte[] iv = Enumerable.Range(1, blockSize).Select(b => (byte)b).ToArray();
                byte[] encrypted = cipher.EncryptBytes(Text, Key, iv);
                // Only the first Text.Length bytes are compared, because padding can make the
                // output longer.
                Assert.NotEqual(Text, encrypted.Take(Text.Length).ToArray());
                Assert.Equal(Text, cipher.DecryptBytes(encrypted, Key, iv));
            }
        }

        [Theory]
        [MemberData(nameof(CipherNames))]
        public void EachCipherHandlesStringsFilesAndStreamsWithPasswords(string name)
        {
            dynamic cipher = D(Create(name));
            string base64 = cipher.EncryptString("secret lecture", "pass word");
            Assert.Equal("secret lecture", (string)cipher.DecryptString(base64, "pass word"));
            Assert.NotEqual(base64, (string)cipher.EncryptString("secret lecture", "other"));

            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var plain = new FileInfo(Path.Combine(dir, "plain"));
            var enc = new FileInfo(Path.Combine(dir, "enc"));
            var dec = new FileInfo(Path.Combine(dir, "dec"));
            File.WriteAllBytes(plain.FullName, Text);
            cipher.EncryptFile(plain, enc, Key);
            cipher.DecryptFile(enc, dec, Key);
            Assert.Equal(Text, File.ReadAllBytes(dec.FullName));

            var encrypted = new MemoryStream();
            cipher.EncryptStream(new MemoryStream(Text), encrypted, "pw");
            var decrypted = new MemoryStream();
            cipher.DecryptStream(new MemoryStream(encrypted.ToArray()), decrypted, "pw");
            Assert.Equal(Text, decrypted.ToArray());
            // The directory is removed only when every assertion passed.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PasswordKeyIsTheDigestOfThePassword()
        {
            var aes = new AES();
            // With SHA512 the password's digest is the key, so passing that digest directly must
            // give the same bytes. MD5 yields another key.
            aes.PasswordHashFunction = HashAlgorithms.SHA512;
            byte[] byPassword = aes.EncryptBytes(Text, "pw");
            Assert.Equal(byPassword, aes.EncryptBytes(Text, HashTools.Sha512("pw")));
            aes.PasswordHashFunction = HashAlgorithms.MD5;
            Assert.NotEqual(byPassword, aes.EncryptBytes(Text, "pw"));
        }

        [Fact]
        public void KeysAndIVsAreAlignedUnlessKeysAreStrict()
        {
            var aes = new AES();
            // Three bytes, shorter than any block.
            byte[] iv = new byte[] { 1, 2, 3 };
            // A short key is zero-padded up to 16 bytes, a short IV to the block size.
            byte[] shortKey = aes.EncryptBytes(Text, new byte[] { 7, 7 }, iv);
            byte[] padded = new byte[16];
            padded[0] = 7; padded[1] = 7;
            byte[] paddedIv = new byte[16];
            Array.Copy(iv, paddedIv, 3);
            Assert.Equal(shortKey, aes.EncryptBytes(Text, padded, paddedIv));
            // An accepted key size is used whole; a longer key is cut to 32 bytes.
            Assert.NotEqual(aes.EncryptBytes(Text, Key, paddedIv), aes.EncryptBytes(Text, Key.Take(16).ToArray(), paddedIv));
            byte[] longKey = Enumerable.Range(0, 40).Select(b => (byte)b).ToArray();
            Assert.Equal(aes.EncryptBytes(Text, longKey, paddedIv), aes.EncryptBytes(Text, longKey.Take(32).ToArray(), paddedIv));
            var twofish = new Twofish();
            // Twofish takes the 40-byte key and still round-trips.
            Assert.Equal(Text, twofish.DecryptBytes(twofish.EncryptBytes(Text, longKey, paddedIv), longKey, paddedIv));
            // Blowfish's salt, the IV of its salted strings, is aligned to the block size.
            var blowfish = new Blowfish();
            Assert.Equal("secret", blowfish.DecryptString(blowfish.EncryptString("secret", "pw", "salt"), "pw", "salt"));
            // Blowfish keys stay within its engine's 56 bytes: a SHA-512 digest is cut to 56.
            blowfish.PasswordHashFunction = HashAlgorithms.SHA512;
            Assert.Equal("secret", blowfish.DecryptString(blowfish.EncryptString("secret", "pw"), "pw"));

            aes.StrictKeys = true;
            // With StrictKeys set, a two-byte key throws instead of being padded.
            Assert.ThrowsAny<Exception>(() => aes.EncryptBytes(Text, new byte[] { 7, 7 }, iv));
            // A fixed key size from the constructor truncates to that size.
            var aes128 = new AES(CipherBlockMode.CBC, 16);
            Assert.Equal(aes128.EncryptBytes(Text, Key, paddedIv), aes128.EncryptBytes(Text, Key.Take(16).ToArray(), paddedIv));
        }

        [Fact]
        public void WrongKeyAndPartialBlocksFail()
        {
            var aes = new AES();
            byte[] encrypted = aes.EncryptBytes(Text, Key);
            // The wrong key makes the padding check fail on decryption, raising CipherException.
            Assert.Throws<CipherException>(() => aes.DecryptBytes(encrypted, Encoding.ASCII.GetBytes("another key 0123456789abcdefghij")));

            aes.Padding = CipherPaddingMode.NoPadding;
            Assert.Throws<DataException>(() => aes.EncryptBytes(Text, Key));
            // 32 bytes are exactly two AES blocks, so nothing is added without padding.
            Assert.Equal(32, aes.EncryptBytes(Text.Take(32).ToArray(), Key).Length);
        }

        [Fact]
        public void PaddingModesDiffer()
        {
            var aes = new AES();
            // 20 bytes pad to 32, two blocks. Pkcs5 and Pkcs7 produce the same output on 16-byte
            // blocks.
            byte[] data = Text.Take(20).ToArray();
            aes.Padding = CipherPaddingMode.Pkcs5;
            byte[] pkcs5 = aes.EncryptBytes(data, Key);
            aes.Padding = CipherPaddingMode.Pkcs7;
            Assert.Equal(pkcs5, aes.EncryptBytes(data, Key));
            foreach (CipherPaddingMode padding in new[] { CipherPaddingMode.ISO7816, CipherPaddingMode.ANSIX923, CipherPaddingMode.Tbc, CipherPaddingMode.Zeros, CipherPaddingMode.ISO10126 })
            {
                aes.Padding = padding;
                byte[] encrypted = aes.EncryptBytes(data, Key);
                Assert.Equal(32, encrypted.Length);
                Assert.Equal(data, aes.DecryptBytes(encrypted, Key));
                // ISO10126 fills with random bytes, so its ciphertext is not a fixed value to
                // compare.
                if (padding != CipherPaddingMode.ISO10126)
                {
                    Assert.NotEqual(pkcs5, encrypted);
                }
            }
        }

        [Fact]
        public void CustomSymbolPaddingPadsWithItsSymbol()
        {
            // ECB needs no IV. "abc" is 3 bytes, so 13 pad symbols fill one 16-byte block.
            var aes = new AES { Mode = CipherBlockMode.ECB, Padding = CipherPaddingMode.CustomPadding };
            aes.CustomPaddingImplementation = new CustomSymbolPadding('#');
            byte[] data = Encoding.ASCII.GetBytes("abc");
            byte[] encrypted = aes.EncryptBytes(data, Key);
            Assert.Equal(data, aes.DecryptBytes(encrypted, Key));

            aes.Padding = CipherPaddingMode.NoPadding;
            // Decrypting without padding keeps the pad symbols, 3 + 13 = 16 bytes.
            byte[] block = aes.DecryptBytes(encrypted, Key);
            Assert.Equal("abc#############", Encoding.ASCII.GetString(block));
        }

        [Fact]
        public void Cfb1MatchesTheNistVector()
        {
            // NIST SP 800-38A, F.3.1 CFB1-AES128: the first 16 bits 6bc1 encrypt to 68b3.
            var aes = new AES { Mode = CipherBlockMode.CFB1, Padding = CipherPaddingMode.NoPadding };
            byte[] key = Hex.Decode("2b7e151628aed2a6abf7158809cf4f3c");
            byte[] iv = Hex.Decode("000102030405060708090a0b0c0d0e0f");
            byte[] plain = Hex.Decode("6bc1bee22e409f96e93d7e117393172a");
            byte[] encrypted = aes.EncryptBytes(plain, key, iv);
            Assert.Equal("68b3", Hex.Encode(encrypted).Substring(0, 4));
            Assert.Equal(plain, aes.DecryptBytes(encrypted, key, iv));
        }

        [Fact]
        public void HashToolsDigestsBytesStringsStreamsAndFiles()
        {
            const string abc256 = "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad";
            Assert.Equal(abc256, HashTools.Sha256Hex("abc"));
            Assert.Equal(abc256, Hex.Encode(HashTools.Digest(HashAlgorithms.SHA256, "abc")));
            Assert.Equal(abc256, HashTools.Sha256Hex(new MemoryStream(Encoding.ASCII.GetBytes("abc"))));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "abc");
            Assert.Equal(abc256, HashTools.Sha256Hex(new FileInfo(file)));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", HashTools.MD5Hex("abc"));
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", HashTools.Sha1Hex(Encoding.ASCII.GetBytes("abc")));

            foreach (HashAlgorithms algorithm in Enum.GetValues(typeof(HashAlgorithms)))
            {
                // None has no digest engine, so digesting with it throws.
                if (algorithm == HashAlgorithms.None)
                {
                    Assert.ThrowsAny<Exception>(() => HashTools.Digest(algorithm, "abc"));
                    continue;
                }
                byte[] digest = HashTools.Digest(algorithm, "abc");
                // Each digest is as long as its engine's digest size.
                Assert.Equal(HashTools.CreateDigestAlgorithm(algorithm).GetDigestSize(), digest.Length);
                Assert.NotEqual(digest, HashTools.Digest(algorithm, "abd"));
            }
        }

        [Fact]
        public void Crc32OfBytesStringsStreamsAndFiles()
        {
            Assert.Equal(0xCBF43926L, HashTools.CRC32("123456789"));
            Assert.Equal("cbf43926", HashTools.CRC32Hex(Encoding.ASCII.GetBytes("123456789")));
            Assert.Equal("cbf43926", HashTools.CRC32Hex(new MemoryStream(Encoding.ASCII.GetBytes("123456789"))));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "123456789");
            Assert.Equal(0xCBF43926L, HashTools.CRC32(new FileInfo(file)));
            // CRC-32 of empty input is 0: the all-ones starting register is XORed with all ones at
            // the end.
            Assert.Equal("00000000", HashTools.CRC32Hex(""));
        }

        [Fact]
        public void HexEncodesAndDecodes()
        {
            // Encoding gives lowercase, and decoding also accepts uppercase.
            Assert.Equal("000aff", Hex.Encode(new byte[] { 0, 10, 255 }));
            Assert.Equal(new byte[] { 0, 10, 255 }, Hex.Decode("000AFF"));
        }
    }
}
