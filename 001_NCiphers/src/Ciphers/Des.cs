/*
 * Exposes string, byte-array, stream and file encrypt and decrypt calls over the BouncyCastle DES
 * engine, with 8 bytes as the only listed key size. Each call builds a fresh buffered cipher
 * through a CreateCipher overload. That overload hashes passwords, passes keys through AlignKey
 * unless strict sizes apply, and uses ZeroIV() when no IV is given. Data then flows through a
 * CipherStream into a caller's stream, a file or a memory buffer, and the stream's disposal writes
 * or checks the final padded block. String calls wrap the byte-array calls with UTF-8 and Base64.
 */
using System;
using System.IO;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.IO;

using NCiphers.Exceptions;
using NCiphers.Util;
using NCiphers.Hashing;

namespace NCiphers.Ciphers {

    /// <summary>
    /// Data encryption standard
    /// </summary>
    public sealed class Des : BaseCipher, NCiphers.Ciphers.ICipher {

        /// <summary>
        /// Size of the chunk buffer, 1 MB, allocated anew in each stream or byte-decrypt call.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 1024 * 1024;

        public Des() : base() {
            // DES keys are 8 bytes. The block size comes from a throwaway DesEngine and is passed
            // to Init together with the valid sizes. The mode and padding set below hold for every
            // cipher built later, so decryption needs the settings that encryption used.
            validKeySizes = new int[] { 8 };
            Init(validKeySizes, new DesEngine().GetBlockSize());
            Padding = CipherPaddingMode.Pkcs7;
            Mode = CipherBlockMode.CBC;
            PasswordHashFunction = HashAlgorithms.SHA256;
        }

        /// <summary>
        /// Runs the default setup first and stores the mode afterwards, so the given mode is not
        /// replaced by that setup's CBC default.
        /// </summary>
        public Des(CipherBlockMode mode) : this() {
            this.mode = mode;
        }
        

        public bool StrictKeys {
            // When true, key-byte overloads give the key to the engine as passed, so only an
            // 8-byte key matches the single valid size. Password overloads ignore this flag.
            get { return strictKeys; }
            set { strictKeys = value; }
        }

        public int BlockSize {
            get { return blockSize; }
        }

        /// <summary>
        /// A SHA-256 digest is 32 bytes, not the single valid size of 8, so it is always resized
        /// here before the key overload. That makes the key fit even when StrictKeys is true and no
        /// later alignment runs.
        /// </summary>
        public string EncryptString(string message, string password) {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(message);
            byte[] hashed = AlignKey(HashTools.Digest(hash, password));
            byte[] dataBytes = EncryptBytes(bytes, hashed);
            return Convert.ToBase64String(dataBytes);
        }

        /// <summary>
        /// Same key derivation as the two-argument form, with the caller's IV instead of ZeroIV().
        /// Decryption needs that same IV.
        /// </summary>
        public string EncryptString(string message, string password, byte[] IV) {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(message);
            byte[] hashed = AlignKey(HashTools.Digest(hash, password));
            byte[] dataBytes = EncryptBytes(bytes, hashed, IV);
            return Convert.ToBase64String(dataBytes);
        }

        public string EncryptString(string message, byte[] key) {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(message);
            byte[] dataBytes = EncryptBytes(bytes, key);
            return Convert.ToBase64String(dataBytes);
        }

        public string EncryptString(string message, byte[] key, byte[] IV) {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(message);
            byte[] dataBytes = EncryptBytes(bytes, key, IV);
            return Convert.ToBase64String(dataBytes);
        }

        /// <summary>
        /// The cipher is built before either file is opened, so key or parameter errors throw
        /// before toFile is created or truncated.
        /// </summary>
        public void EncryptFile(FileInfo file, FileInfo toFile, string password) {
            IBufferedCipher cipher = CreateCipher(true, password);
            using (Stream fromStream = file.OpenRead()) {
                using (Stream encryptedStream = toFile.Create()) {
                    InternalProcessStream(fromStream, encryptedStream, cipher);
                }
            }
        }

        public void EncryptFile(FileInfo file, FileInfo toFile, string password, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(true, password, IV);
            using (Stream fromStream = file.OpenRead()) {
                using (Stream encryptedStream = toFile.Create()) {
                    InternalProcessStream(fromStream, encryptedStream, cipher);
                }
            }
        }

        public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key) {
            IBufferedCipher cipher = CreateCipher(true, key);
            using (Stream fromStream = file.OpenRead()) {
                using (Stream encryptedStream = toFile.Create()) {
                    InternalProcessStream(fromStream, encryptedStream, cipher);
                }
            }
        }

        /// <summary>
        /// Passes StrictKeys explicitly, as the IV-less key overload does inside CreateCipher.
        /// </summary>
        public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);
            using (Stream fromStream = file.OpenRead()) {
                using (Stream encryptedStream = toFile.Create()) {
                    InternalProcessStream(fromStream, encryptedStream, cipher);
                }
            }
        }

        /// <summary>
        /// Disposing the CipherStream in InternalProcessStream also closes encryptedStream.
        /// dataStream stays open.
        /// </summary>
        public override void EncryptStream(Stream dataStream, Stream encryptedStream, byte[] key) {
            IBufferedCipher cipher = CreateCipher(true, key);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        public override void EncryptStream(Stream dataStream, Stream encryptedStream, byte[] key, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        public void EncryptStream(Stream dataStream, Stream encryptedStream, string password) {
            IBufferedCipher cipher = CreateCipher(true, password);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        public void EncryptStream(Stream dataStream, Stream encryptedStream, string password, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(true, password, IV);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        /// <summary>
        /// Hashes the password, aligns the digest whatever StrictKeys says, and uses ZeroIV().
        /// </summary>
        public byte[] EncryptBytes(byte[] data, string password) {
            IBufferedCipher cipher = CreateCipher(true, password);
            return InternalEncryptBytes(data, cipher);
        }

        public override byte[] EncryptBytes(byte[] data, byte[] key) {
            IBufferedCipher cipher = CreateCipher(true, key);
            return InternalEncryptBytes(data, cipher);
        }

        public override byte[] EncryptBytes(byte[] data, byte[] key, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);
            return InternalEncryptBytes(data, cipher);
        }
        
        public byte[] EncryptBytes(byte[] data, string password, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(true, password, IV);
            return InternalEncryptBytes(data, cipher);
        }

        /// <summary>
        /// Bad padding from a wrong key or IV is detected only at disposal, after partial output
        /// has reached toFile. The library's exception is not wrapped on this path.
        /// </summary>
        public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key) {
            IBufferedCipher cipher = CreateCipher(false, key);
            using (Stream fromStream = file.OpenRead()) {
                using (Stream decryptedStream = toFile.Create()) {
                    InternalProcessStream(fromStream, decryptedStream, cipher);
                }
            }
        }

        public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(false, strictKeys, key, IV);
            using (Stream fromStream = file.OpenRead()) {
                using (Stream decryptedStream = toFile.Create()) {
                    InternalProcessStream(fromStream, decryptedStream, cipher);
                }
            }
        }


        public void DecryptFile(FileInfo file, FileInfo toFile, string password) {
            IBufferedCipher cipher = CreateCipher(false, password);
            using (Stream fromStream = file.OpenRead()) {
                using (Stream decryptedStream = toFile.Create()) {
                    InternalProcessStream(fromStream, decryptedStream, cipher);
                }
            }
        }

        public void DecryptFile(FileInfo file, FileInfo toFile, string password, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(false, password, IV);
            using (Stream fromStream = file.OpenRead()) {
                using (Stream decryptedStream = toFile.Create()) {
                    InternalProcessStream(fromStream, decryptedStream, cipher);
                }
            }
        }

        public override void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key) {
            IBufferedCipher cipher = CreateCipher(false, key);
            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        public override void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(false, strictKeys, key, IV);
            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        public void DecryptStream(Stream encryptedStream, Stream decryptedStream, string password) {
            IBufferedCipher cipher = CreateCipher(false, password);
            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        public void DecryptStream(Stream encryptedStream, Stream decryptedStream, string password, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(false, password, IV);
            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        /// <summary>
        /// Removes every NUL character, including ones from the original message. Invalid Base64
        /// throws a FormatException before decryption starts.
        /// </summary>
        public string DecryptString(string encryptedMessage, byte[] key) {
            byte[] bytes = Convert.FromBase64String(encryptedMessage);
            byte[] dataBytes = DecryptBytes(bytes, key);
            return BaseLib.UTF8GetString(dataBytes).Replace("\0", "");
        }

        public string DecryptString(string encryptedMessage, byte[] key, byte[] IV) {
            byte[] bytes = Convert.FromBase64String(encryptedMessage);
            byte[] dataBytes = DecryptBytes(bytes, key, IV);
            return BaseLib.UTF8GetString(dataBytes).Replace("\0", "");
        }

        public string DecryptString(string encryptedMessage, string password) {
            byte[] bytes = Convert.FromBase64String(encryptedMessage);
            byte[] dataBytes = DecryptBytes(bytes, password);
            return BaseLib.UTF8GetString(dataBytes).Replace("\0", "");
        }

        public string DecryptString(string encryptedMessage, string password, byte[] IV) {
            byte[] bytes = Convert.FromBase64String(encryptedMessage);
            byte[] dataBytes = DecryptBytes(bytes, password, IV);
            return BaseLib.UTF8GetString(dataBytes).Replace("\0", "");
        }


        public override byte[] DecryptBytes(byte[] encryptedData, byte[] key) {
            IBufferedCipher cipher = CreateCipher(false, key);
            return InternalDecryptBytes(encryptedData, cipher);
        }

        public override byte[] DecryptBytes(byte[] encryptedData, byte[] key, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(false, strictKeys, key, IV);
            return InternalDecryptBytes(encryptedData, cipher);
        }

        public byte[] DecryptBytes(byte[] encryptedData, string password) {
            IBufferedCipher cipher = CreateCipher(false, password);
            return InternalDecryptBytes(encryptedData, cipher);
        }

        public byte[] DecryptBytes(byte[] encryptedData, string password, byte[] IV) {
            IBufferedCipher cipher = CreateCipher(false, password, IV);
            return InternalDecryptBytes(encryptedData, cipher);
        }

        /// <summary>
        /// Writes chunks of up to 1 MB into a CipherStream until Read returns 0. Disposal finishes
        /// the cipher by writing or checking the last padded block, then closes outStream.
        /// </summary>
        private void InternalProcessStream(Stream dataStream, Stream outStream, IBufferedCipher cipher) {
            using (CipherStream cipherStream = new CipherStream(outStream, null, cipher)) {
                int readed;
                byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];
                while ((readed = dataStream.Read(buffer, 0, buffer.Length)) > 0) {
                    cipherStream.Write(buffer, 0, readed);
                }
            }
        }

        /// <summary>
        /// CipherStream disposal closes the MemoryStream, but ToArray still works on it afterwards,
        /// so the result is read after the final block is written. With DES's 8-byte block under
        /// PKCS7, 0 bytes in gives 8 bytes out and 8 bytes in gives 16.
        /// </summary>
        private byte[] InternalEncryptBytes(byte[] data, IBufferedCipher cipher) {
            try {
                MemoryStream encryptedStream = new MemoryStream();
                using (CipherStream decryptedStream = new CipherStream(encryptedStream, null, cipher)) {
                    decryptedStream.Write(data, 0, data.Length);
                }
                return encryptedStream.ToArray();
            } catch (DataLengthException ex) {
                throw new Exceptions.DataException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Padding failures found while the CipherStream is disposed become CipherException, and
        /// length errors, such as ciphertext that is not a multiple of 8 bytes, become
        /// DataException. ToArray runs after the final block is in.
        /// </summary>
        private byte[] InternalDecryptBytes(byte[] encryptedData, IBufferedCipher cipher) {
            using (MemoryStream encryptedStream = new MemoryStream(encryptedData, false)) {
                try {
                    using (MemoryStream decryptedStream = new MemoryStream()) {
                        using (CipherStream cryptoStream = new CipherStream(decryptedStream, null, cipher)) {
                            int readed;
                            byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];
                            while ((readed = encryptedStream.Read(buffer, 0, buffer.Length)) > 0) {
                                cryptoStream.Write(buffer, 0, readed);
                            }
                        }
                        return decryptedStream.ToArray();
                    }
                } catch (InvalidCipherTextException ex) {
                    throw new Exceptions.CipherException(ex.Message, ex);
                } catch (DataLengthException ex) {
                    throw new Exceptions.DataException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Password keys ignore StrictKeys: strict sizes are forced off, so the digest always goes
        /// through AlignKey.
        /// </summary>
        private IBufferedCipher CreateCipher(Boolean forEncrypting, string password) {
            byte[] key = HashTools.Digest(hash, password);
            return CreateCipher(forEncrypting, false, key, ZeroIV());
        }

        /// <summary>
        /// Key-only overloads use ZeroIV() and the instance's StrictKeys setting.
        /// </summary>
        private IBufferedCipher CreateCipher(Boolean forEncrypting, byte[] key) {
            return CreateCipher(forEncrypting, strictKeys, key, ZeroIV());
        }

        private IBufferedCipher CreateCipher(Boolean forEncrypting, string password, byte[] iv) {
            byte[] key = HashTools.Digest(hash, password);
            return CreateCipher(forEncrypting, false, key, iv);
        }

        /// <summary>
        /// Without strict sizes the key is passed through AlignKey. With strict sizes it reaches
        /// KeyParameter exactly as given.
        /// </summary>
        private IBufferedCipher CreateCipher(Boolean forEncrypting, Boolean strictKeySizes, byte[] key, byte[] iv) {
            if (!strictKeySizes) {
                key = AlignKey(key);
            }
            // The cipher has no key until the Init call below, so that call must come before any
            // use.
            IBufferedCipher cipher = BaseLib.InitCipher(this, forEncrypting);

            // ECB ignores iv. Every other mode receives the key paired with iv.
            if (Mode == CipherBlockMode.ECB) {
                cipher.Init(forEncrypting, new KeyParameter(key));
            } else {
                cipher.Init(forEncrypting, new ParametersWithIV(new KeyParameter(key), iv));
            }

            return cipher;
        }

        #region BaseCipher implementation

        /// <summary>
        /// Supplies a new DES engine on each call.
        /// </summary>
        internal override IBlockCipher ConstructEngine() {
            return new DesEngine();
        }
        #endregion
    }
}
