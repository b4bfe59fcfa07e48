using System; 
using System.IO; 
using System.Text;
using NCiphers.Hashing; 
using NCiphers.Exceptions; 
using NCiphers.Util;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.IO;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace NCiphers.Ciphers
{
    /// <summary>
    /// AES over the shared BaseCipher key and IV alignment. Password overloads hash the password
    /// with PasswordHashFunction to get the key. Overloads without an IV use BaseLib.Zero_IV_16, so
    /// their output decrypts only through an overload that also omits the IV or passes those same
    /// bytes.
    /// </summary>
    public sealed class AES : BaseCipher, ICipher
    {
        /// <summary>
        /// Each stream or decrypt call allocates a 1 MiB (1048576-byte) buffer and reads the input
        /// in chunks of at most that size.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 1048576;

        public AES()
        {
            // Key sizes are in bytes and must stay ascending: AlignKey picks the first larger
            // entry, and GetMaxKeySize takes the last one.
            this.validKeySizes = new int[] { 16, 24, 32 };

            // Init resets currentKeySize to 0, so keys are aligned to the nearest accepted size
            // unless a size is set later.
            Init(this.validKeySizes, new AesFastEngine().GetBlockSize());

            // Changing PasswordHashFunction changes every password-derived key, so data encrypted
            // under the old hash no longer decrypts with the same password.
            this.Padding = CipherPaddingMode.Pkcs7;
            this.Mode = CipherBlockMode.CBC;
            this.PasswordHashFunction = HashAlgorithms.SHA256;
        }

        public AES(CipherBlockMode mode, int keySize) : this()
        {
            // This writes the field directly, overriding the CBC set by this().
            this.mode = mode;
            // This must run after this(), because Init has just reset the key size to 0. The value
            // is in bytes, compared against key lengths in AlignKey, and fixes every key to
            // exactly this length.
            this.currentKeySize = keySize;
        }

        /// <summary>
        /// When true, keys passed directly are used as given instead of being aligned to an accepted key size.
        /// </summary>
        public bool StrictKeys
        {
            get
            {
                return this.strictKeys;
            }
            // This only affects overloads that take a byte key. Password overloads always align
            // the digest.
            set
            {
                this.strictKeys = value;
            }

        }

        #region Encryption methods
        /// <summary>
        /// Encrypts a string and returns a Base64 serialized output.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public string EncryptString(string message, string password)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);

            // Aligning here gives the digest an accepted length, so a second alignment in
            // CreateCipher leaves it unchanged even with StrictKeys off. DecryptString with a
            // password aligns the same digest, so the two stay symmetric. A 32-byte SHA256 digest
            // is used whole as a 32-byte key.
            byte[] key = AlignKey(HashTools.Digest(hash, password));

            byte[] encryptedData = EncryptBytes(data, key);

            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        /// Encrypts a string and returns a Base64 serialized output.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="password"></param>
        /// <param name="IV">The initialization vector to use</param>
        /// <returns></returns>
        public string EncryptString(string message, string password, byte[] IV)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);

            // The digest is aligned as in the overload without an IV. The IV is padded or cut to
            // 16 bytes in CreateCipher.
            byte[] key = AlignKey(HashTools.Digest(hash, password));

            byte[] encryptedData = EncryptBytes(data, key, IV);

            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        /// Encrypts a string and returns a Base64 serialized output.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="key">The key to use for encryption</param>
        /// <returns></returns>
        public string EncryptString(string message, byte[] key)
        {
            // With StrictKeys on, this key reaches the engine unaligned and must already have a
            // length AES accepts.
            byte[] data = Encoding.UTF8.GetBytes(message);

            byte[] encryptedData = EncryptBytes(data, key);

            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        /// Encrypts a string and returns a Base64 serialized output.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="key">The key to use for encryption</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <returns></returns>
        public string EncryptString(string message, byte[] key, byte[] IV)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);

            byte[] encryptedData = EncryptBytes(data, key, IV);

            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        /// Encrypts a local file and writes the encrypted data to a specified destination.
        /// </summary>
        /// <param name="file">Full path to the original file</param>
        /// <param name="toFile">Full path to the output file</param>
        /// <param name="password"></param>
        public void EncryptFile(FileInfo file, FileInfo toFile, string password)
        {
            // The cipher is built before either file is opened, so a key or IV error leaves an
            // existing destination untouched. toFile.Create replaces any existing file once the
            // source has opened.
            IBufferedCipher cipher = this.CreateCipher(true, password);

            using (Stream fs = file.OpenRead())
            {
                using (Stream os = toFile.Create())
                {
                    this.InternalProcessStream(fs, os, cipher);
                }
            }
        }

        /// <summary>
        /// Encrypts a local file and writes the encrypted data to a specified destination.
        /// </summary>
        /// <param name="file">Full path to the original file</param>
        /// <param name="toFile">Full path to the output file</param>
        /// <param name="password"></param>
        /// <param name="IV">custom initialization vector</param>
        public void EncryptFile(FileInfo file, FileInfo toFile, string password, byte[] IV)
        {
            IBufferedCipher cipher = this.CreateCipher(true, password, IV);

            using (Stream fs = file.OpenRead())
            {
                using (Stream os = toFile.Create())
                {
                    this.InternalProcessStream(fs, os, cipher);
                }
            }
        }

        /// <summary>
        /// Encrypts a local file and writes the encrypted data to a specified destination.
        /// </summary>
        /// <param name="file">Full path to the original file</param>
        /// <param name="toFile">Full path to the output file</param>
        /// <param name="key">The key to use for encryption</param>
        public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key)
        {
            IBufferedCipher cipher = this.CreateCipher(true, key);

            using (Stream fs = file.OpenRead())
            {
                using (Stream os = toFile.Create())
                {
                    this.InternalProcessStream(fs, os, cipher);
                }
            }
        }

        /// <summary>
        /// Encrypts a local file and writes the encrypted data to a specified destination.
        /// </summary>
        /// <param name="file">Full path to the original file</param>
        /// <param name="toFile">Full path to the output file</param>
        /// <param name="key">The key to use for encryption</param>
        /// <param name="IV">The initialization vector to use</param>
        public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV)
        {
            // StrictKeys applies here: the key is used as given when it is on.
            IBufferedCipher cipher = this.CreateCipher(true, this.strictKeys, key, IV);

            using (Stream fs = file.OpenRead())
            {
                using (Stream os = toFile.Create())
                {
                    this.InternalProcessStream(fs, os, cipher);
                }
            }
        }

        /// <summary>
        /// Encrypts data from any input stream and writes the result to a specified output stream
        /// </summary>
        /// <param name="dataStream">Data stream to encrypt</param>
        /// <param name="encryptedStream">output stream</param>
        public override void EncryptStream(Stream dataStream, Stream encryptedStream, byte[] key)
        {            
            // No exception translation happens on the stream path, so BouncyCastle exceptions
            // reach the caller unchanged.
            IBufferedCipher cipher = CreateCipher(true, key);

            InternalProcessStream(dataStream, encryptedStream, cipher);
        }
        
        /// <summary>
        /// Encrypts data from any input stream and writes the result to a specified output stream
        /// </summary>
        /// <param name="dataStream">Data stream to encrypt</param>
        /// <param name="encryptedStream">output stream</param>
        public override void EncryptStream(Stream dataStream, Stream encryptedStream, byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(true, this.strictKeys, key, IV);            

            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        /// <summary>
        /// Encrypts data from any input stream and writes the result to a specified output stream
        /// </summary>
        /// <param name="dataStream">Data stream to encrypt</param>
        /// <param name="encryptedStream">output stream</param>
        /// <param name="password"></param>
        public void EncryptStream(Stream dataStream, Stream encryptedStream, string password)
        {
            IBufferedCipher cipher = CreateCipher(true, password);

            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        /// <summary>
        /// Encrypts data from any input stream and writes the result to a specified output stream
        /// </summary>
        /// <param name="dataStream">Data stream to encrypt</param>
        /// <param name="encryptedStream">output stream</param>
        /// <param name="password"></param>
        /// <param name="IV"></param>
        public void EncryptStream(Stream dataStream, Stream encryptedStream, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(true, password, IV);

            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        /// <summary>
        /// Encrypts a byte array.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public byte[] EncryptBytes(byte[] data, string password)
        {
            IBufferedCipher cipher = CreateCipher(true, password);

            return InternalEncryptBytes(data, cipher);
        }

        /// <summary>
        /// Encrypts a byte array.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key">The key to use for encryption</param>
        public override byte[] EncryptBytes(byte[] data, byte[] key)
        {
            IBufferedCipher cipher = CreateCipher(true, key);

            return InternalEncryptBytes(data, cipher);
        }

        /// <summary>
        /// Encrypts a byte array.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key">The key to use for encryption</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <returns></returns>
        public override byte[] EncryptBytes(byte[] data, byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);

            return InternalEncryptBytes(data, cipher);
        }

        /// <summary>
        /// Encrypts a byte array.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="password"></param>
        /// <param name="IV">The initialization vector to use</param>
        /// <returns></returns>
        public byte[] EncryptBytes(byte[] data, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(true, password, IV);

            return InternalEncryptBytes(data, cipher);
        }
        #endregion

        #region Decryption methods
        /// <summary>
        /// Decrypts a local file and writes the decrypted data to a specified destination.
        /// </summary>
        /// <param name="file">Full path to the original file</param>
        /// <param name="toFile">Full path to the output file</param>
        /// <param name="key">The key to use for decryption</param>
        public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key)
        {           
            // Blocks are written as they are decrypted, so a wrong key or damaged input can fail
            // only at the final block, after partial output is already in toFile.
            IBufferedCipher cipher = CreateCipher(false, key);

            using (Stream fs = file.OpenRead())
            {
                using (Stream os = toFile.Create())
                {
                    InternalProcessStream(fs, os, cipher);
                }
            }
        }

        /// <summary>
        /// Decrypts a local file and writes the decrypted data to a specified destination.
        /// </summary>
        /// <param name="file">Full path to the original file</param>
        /// <param name="toFile">Full path to the output file</param>
        /// <param name="key">The key to use for decryption</param>
        /// <param name="IV">The initialization vector to use</param>
        public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, this.strictKeys, key, IV);

            using (Stream fs = file.OpenRead())
            {
                using (Stream os = toFile.Create())
                {
                    InternalProcessStream(fs, os, cipher);
                }
            }
        }

        /// <summary>
        /// Decrypts a local file and writes the decrypted data to a specified destination.
        /// </summary>
        /// <param name="file">Full path to the original file</param>
        /// <param name="toFile">Full path to the output file</param>
        /// <param name="password"></param>
        public void DecryptFile(FileInfo file, FileInfo toFile, string password)
        {
            IBufferedCipher cipher = this.CreateCipher(false, password);

            using (Stream fs = file.OpenRead())
            {
                using (Stream os = toFile.Create())
                {
                    this.InternalProcessStream(fs, os, cipher);
                }
            }
        }

        /// <summary>
        /// Decrypts a local file and writes the decrypted data to a specified destination.
        /// </summary>
        /// <param name="file">Full path to the original file</param>
        /// <param name="toFile">Full path to the output file</param>
        /// <param name="password"></param>
        /// <param name="IV">The initialization vector to use</param>
        public void DecryptFile(FileInfo file, FileInfo toFile, string password, byte[] IV)
        {
            IBufferedCipher cipher = this.CreateCipher(false, password, IV);

            using (Stream fs = file.OpenRead())
            {
                using (Stream os = toFile.Create())
                {
                    this.InternalProcessStream(fs, os, cipher);
                }
            }
        }

        /// <summary>
        /// Decrypts data from any input stream and writes the result to a specified output stream
        /// </summary>
        /// <param name="encryptedStream">Encrypted stream to process</param>
        /// <param name="decryptedStream">output stream</param>
        /// <param name="key">The key to use for decryption</param>
        public override void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key)
        {                        
            IBufferedCipher cipher = CreateCipher(false, key);

            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        /// <summary>
        /// Decrypts data from an input stream and writes the result to a specified output stream
        /// </summary>
        /// <param name="encryptedStream">Encrypted stream to process</param>
        /// <param name="decryptedStream">output stream</param>
        /// <param name="key">The key to use for decryption</param>
        /// <param name="IV">The initialization vector to use</param>
        public override void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, this.strictKeys, key, IV);

            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        /// <summary>
        /// Decrypts data from an input stream and writes the result to a specified output stream
        /// </summary>
        /// <param name="encryptedStream">Encrypted stream to process</param>
        /// <param name="decryptedStream">output stream</param>
        /// <param name="password"></param>
        public void DecryptStream(Stream encryptedStream, Stream decryptedStream, string password)
        {            
            IBufferedCipher cipher = CreateCipher(false, password);

            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        /// <summary>
        /// Decrypts data from an input stream and writes the result to a specified output stream
        /// </summary>
        /// <param name="encryptedStream">Encrypted stream to process</param>
        /// <param name="decryptedStream">output stream</param>
        /// <param name="password"></param>
        /// <param name="IV"></param>
        public void DecryptStream(Stream encryptedStream, Stream decryptedStream, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, password, IV);

            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        /// <summary>
        /// Decrypts a string and returns a unserialized string representation of the original data.
        /// </summary>
        /// <param name="encryptedMessage"></param>
        /// <param name="key">The key to use for decryption</param>
        /// <returns></returns>
        public string DecryptString(string encryptedMessage, byte[] key)
        {
            // Input that is not valid Base64 throws FormatException before any decryption.
            byte[] encData = Convert.FromBase64String(encryptedMessage);

            byte[] data = DecryptBytes(encData, key);

            // Every U+0000 is removed from the result, including any the original message
            // contained, so such strings do not round-trip exactly.
            return Encoding.UTF8.GetString(data, 0, data.Length).Replace("\0", "");
        }
        
        /// <summary>
        /// Decrypts a string and returns a unserialized string representation of the original data.
        /// </summary>
        /// <param name="encryptedMessage"></param>
        /// <param name="key">The key to use for decryption</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <returns></returns>
        public string DecryptString(string encryptedMessage, byte[] key, byte[] IV)
        {
            byte[] encData = Convert.FromBase64String(encryptedMessage);

            byte[] data = DecryptBytes(encData, key, IV);

            return BaseLib.UTF8GetString(data).Replace("\0", "");
        }
        
        /// <summary>
        /// Decrypts a string and returns a unserialized string representation of the original data.
        /// </summary>
        /// <param name="encryptedMessage"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public string DecryptString(string encryptedMessage, string password)
        {
            byte[] encData = Convert.FromBase64String(encryptedMessage);

            byte[] data = DecryptBytes(encData, password);

            return BaseLib.UTF8GetString(data).Replace("\0", "");
        }
                
        /// <summary>
        /// Decrypts a string and returns a unserialized string representation of the original data.
        /// </summary>
        /// <param name="encryptedMessage"></param>
        /// <param name="password"></param>
        /// <param name="IV">The initialization vector to use</param>
        /// <returns></returns>
        public string DecryptString(string encryptedMessage, string password, byte[] IV)
        {
            byte[] encData = Convert.FromBase64String(encryptedMessage);

            byte[] data = DecryptBytes(encData, password, IV);

            return BaseLib.UTF8GetString(data).Replace("\0", "");
        }
        
        /// <summary>
        /// Decrypts a byte array.
        /// </summary>
        /// <param name="encryptedData"></param>
        /// <param name="key">The key to use for decryption</param>
        /// <returns></returns>
        public override byte[] DecryptBytes(byte[] encryptedData, byte[] key)
        {
            IBufferedCipher cipher = CreateCipher(false, key);

            return InternalDecryptBytes(encryptedData, cipher);
        }

        /// <summary>
        /// Decrypts a byte array.
        /// </summary>
        /// <param name="encryptedData"></param>
        /// <param name="key">The key to use for decryption</param>
        /// <param name="IV"></param>
        /// <returns></returns>
        public override byte[] DecryptBytes(byte[] encryptedData, byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, this.strictKeys, key, IV);

            return InternalDecryptBytes(encryptedData, cipher);
        }

        /// <summary>
        /// Decrypts a byte array.
        /// </summary>
        /// <param name="encryptedData"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public byte[] DecryptBytes(byte[] encryptedData, string password)
        {
            IBufferedCipher cipher = CreateCipher(false, password);

            return InternalDecryptBytes(encryptedData, cipher);
        }

        /// <summary>
        /// Decrypts a byte array.
        /// </summary>
        /// <param name="encryptedData"></param>
        /// <param name="password"></param>
        /// <param name="IV"></param>
        /// <returns></returns>
        public byte[] DecryptBytes(byte[] encryptedData, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, password, IV);

            return InternalDecryptBytes(encryptedData, cipher);
        }
        #endregion

        private void InternalProcessStream(Stream dataStream, Stream outStream, IBufferedCipher cipher)
        {            
            // Only the write side is used; data flows through the cipher into outStream. Disposing
            // the CipherStream finalizes the cipher and writes the last block, so the output is
            // incomplete until the using block ends.
            using (CipherStream c = new CipherStream(outStream, null, cipher))
            {
                int bytesProcessed;
                byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];

                // Read may return fewer bytes than requested, so only bytesProcessed bytes are
                // written. Zero means end of input. Empty input makes no Write call, and any
                // output then comes only from finalization.
                while ((bytesProcessed = dataStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    c.Write(buffer, 0, bytesProcessed);
                }
            }
        }

        private byte[] InternalEncryptBytes(byte[] data, IBufferedCipher cipher)
        {
            try
            {
                // The MemoryStream is not in its own using because the CipherStream dispose ends
                // its use. ToArray still works on a closed MemoryStream.
                MemoryStream ms = new MemoryStream();
                using (CipherStream c = new CipherStream(ms, null, cipher))
                {
                    c.Write(data, 0, data.Length);
                }

                // This must follow the using block, or the final block written on dispose would be
                // missing.
                return ms.ToArray();
            }
            catch (DataLengthException lex)
            {
                // Only length errors are translated. Other cipher exceptions pass through
                // unchanged.
                throw new DataException(lex.Message, lex);
            }
        }

        private byte[] InternalDecryptBytes(byte[] encryptedData, IBufferedCipher cipher)
        {
            // The input array is wrapped read-only and not copied.
            using (Stream dataStream = new MemoryStream(encryptedData, false))
            {
                // The try encloses the CipherStream dispose, where a bad final block or padding is
                // detected, so those failures are translated too.
                try
                {
                    using (MemoryStream outputStream = new MemoryStream())   
                    {
                        using (CipherStream decryptedOutputStream = new CipherStream(outputStream, null, cipher))                    
                        {
                            int bytesProcessed;
                            byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];

                            while ((bytesProcessed = dataStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                decryptedOutputStream.Write(buffer, 0, bytesProcessed);
                            }

                        }
                        // This runs after the CipherStream is disposed, so the result includes the
                        // final block.
                        return outputStream.ToArray();
                    }
                }
                catch (InvalidCipherTextException iex)
                {
                    // A wrong key, wrong IV or damaged data usually shows up here as a padding
                    // failure at finalization.
                    throw new CipherException(iex.Message, iex);
                }
                catch (DataLengthException lex)
                {
                    throw new DataException(lex.Message, lex);
                }
            }
        }

        /// <summary>
        /// A password-derived key is always aligned and never strict, whatever StrictKeys says.
        /// </summary>
        private IBufferedCipher CreateCipher(bool forEncrypting, string password)
        {
            byte[] key = HashTools.Digest(this.hash, password);
            return this.CreateCipher(forEncrypting, false, key, BaseLib.Zero_IV_16);
        }

        private IBufferedCipher CreateCipher(bool forEncrypting, byte[] key)
        {
            // Alignment follows StrictKeys, and the IV is the shared BaseLib.Zero_IV_16.
            return this.CreateCipher(forEncrypting, strictKeys, key, BaseLib.Zero_IV_16);
        }

        private IBufferedCipher CreateCipher(bool forEncrypting, string password, byte[] iv)
        {
            byte[] key = HashTools.Digest(hash, password);

            return CreateCipher(forEncrypting, false, key, iv);
        }

        /// <summary>
        /// Every public operation ends here, and a new cipher is built and initialized per call, so
        /// calls share no cipher state.
        /// </summary>
        private IBufferedCipher CreateCipher(bool forEncrypting, bool strictKeySizes, byte[] key, byte[] iv)
        {
            // With strictKeySizes set, a key of the wrong length reaches the engine unchanged and
            // is rejected there.
            if (!strictKeySizes)
            {
                key = AlignKey(key);
            }
            // The IV is always fitted to the 16-byte block size, even in strict mode. An 8-byte IV
            // becomes those 8 bytes followed by 8 zero bytes.
            iv = AlignIV(iv);

            IBufferedCipher engine = BaseLib.InitCipher(this, forEncrypting);

            // ECB takes no IV, so the aligned IV is not used in this mode.
            if (this.Mode == CipherBlockMode.ECB)
            {
                engine.Init(forEncrypting, new KeyParameter(key));
            }
            else
            {
                engine.Init(forEncrypting, new ParametersWithIV(new KeyParameter(key), iv));
            }

            return engine;
        }

        /// <summary>
        /// This returns a new engine on each call, so every cipher gets its own engine instance.
        /// </summary>
        internal override IBlockCipher ConstructEngine()
        {
            return new AesFastEngine();
        }
    }
}
