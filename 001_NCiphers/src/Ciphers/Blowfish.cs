/*
 * Blowfish encryption and decryption for strings, byte arrays, streams and files, built on the
 * BouncyCastle engine through the BaseCipher base class. Each public overload first builds a
 * ready-to-use IBufferedCipher with one of the CreateCipher overloads, then hands it to
 * InternalProcessStream, InternalEncryptBytes or InternalDecryptBytes. Those helpers push the data
 * through a CipherStream. Password overloads derive the key by digesting the password with the
 * inherited hash and always align it. Key overloads align the key only when StrictKeys is false.
 * The string methods wrap the byte methods, with UTF-8 and Base64 on the outside.
 */
using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.IO;
using Org.BouncyCastle.Crypto.Parameters;
using NCiphers.Exceptions;
using NCiphers.Hashing;
using NCiphers.Util;

namespace NCiphers.Ciphers
{
    /// <summary>
    /// Uses state held by BaseCipher (validKeySizes, strictKeys, hash, mode, Padding, Mode). Every
    /// cipher is built fresh per call, so an instance keeps no cipher state between operations.
    /// </summary>
    public sealed class Blowfish : BaseCipher, ICipher
    {
        #region Constants
        /// <summary>
        /// Chunk size for copying input into the CipherStream, 1,048,576 bytes; it bounds memory
        /// per Read, not the total size of the data.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 1 * 1024 * 1024;
        #endregion Constants

        #region Private fields
        /// <summary>
        /// Static, so one throwaway BlowfishEngine fixes the block size (8 bytes for Blowfish)
        /// before any instance field that depends on it is initialised.
        /// </summary>
        private static int blockSize = new BlowfishEngine().GetBlockSize();
        /// <summary>
        /// Default IV used by overloads that take no IV: a block-sized array left at zero, so
        /// encrypting and decrypting without an explicit IV agree.
        /// </summary>
        private byte[] zeroIV = new byte[blockSize];
        /// <summary>
        /// minKeySize and maxKeySize are only returned by GetMinKeySize and GetMaxKeySize; nothing
        /// in this class checks keys against them.
        /// </summary>
        private int minKeySize = 4; // Minimum usable key size
        private int maxKeySize = 56; // Maximum usable key size
        #endregion Private fields

        #region Constructors
        /// <summary>
        /// Init receives the valid sizes before Padding and Mode are set, and the defaults are
        /// PKCS7 with CBC and SHA-256 for passwords.
        /// </summary>
        public Blowfish()
        {
            validKeySizes = new int[] { 16, 24, 32, 48, 56 };
            Init(validKeySizes, blockSize);
            Padding = CipherPaddingMode.Pkcs7;
            Mode = CipherBlockMode.CBC;
            PasswordHashFunction = HashAlgorithms.SHA256;
        }

        /// <summary>
        /// this() runs first and sets Mode to CBC; assigning the mode field afterwards replaces
        /// that default with the caller's choice.
        /// </summary>
        public Blowfish(CipherBlockMode mode)
            : this()
        {
            this.mode = mode;
        }
        #endregion Constructors

        #region Public Methods
        public int GetMinKeySize()
        {
            return minKeySize;
        }

        public int GetMaxKeySize()
        {
            return maxKeySize;
        }
        
		/// <summary>
		/// When true, overloads that take a raw key pass it to the engine unchanged; when false,
		/// CreateCipher runs it through AlignKey first. Password overloads ignore this flag.
		/// </summary>
		public bool StrictKeys
        {
            get
            {
                return this.strictKeys;
            }
            set
            {
                this.strictKeys = value;
            }
        }

		public int BlockSize
        {
            get
            {
                return blockSize;
            }
        }

        #region Encrypt methods
        /// <summary>
        /// Digests and aligns the password here, then goes through the byte-key EncryptBytes, which
        /// uses zeroIV. With PKCS7 a 13-byte UTF-8 message pads to 16 bytes of ciphertext, which
        /// gives a 24-character Base64 string.
        /// </summary>
        public string EncryptString(string message, string password)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            byte[] key = AlignKey(HashTools.Digest(hash, password));
            byte[] encryptedBytes = EncryptBytes(data, key);
            return Convert.ToBase64String(encryptedBytes);
        }

		/// <summary>
		/// The salt string's UTF-8 bytes, passed through AlignIV, serve as the IV; the same salt
		/// must be given to the matching DecryptString.
		/// </summary>
		public string EncryptString(string message, string password, string salt)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            byte[] key = AlignKey(HashTools.Digest(hash, password));
            byte[] saltBytes = AlignIV(Encoding.UTF8.GetBytes(salt));
            byte[] encryptedBytes = EncryptBytes(data, key, saltBytes);
            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// IV is passed on as given; in CBC mode it must be one block long for the engine to accept
        /// it.
        /// </summary>
        public string EncryptString(string message, string password, byte[] IV)
        {

            byte[] data = Encoding.UTF8.GetBytes(message);
            byte[] key = AlignKey(HashTools.Digest(hash, password));
            byte[] encryptedBytes = EncryptBytes(data, key, IV);
            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// The key goes through EncryptBytes(data, key), so its alignment follows StrictKeys.
        /// </summary>
        public string EncryptString(string message, byte[] key)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            byte[] encryptedBytes = EncryptBytes(data, key);
            return Convert.ToBase64String(encryptedBytes);
        }

        public string EncryptString(string message, byte[] key, byte[] IV)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            byte[] encryptedBytes = EncryptBytes(data, key, IV);
            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// The cipher is created before either file is opened, so a key or parameter error leaves
        /// the target file untouched; toFile.Create truncates an existing file.
        /// </summary>
        public void EncryptFile(FileInfo file, FileInfo toFile, string password)
        {
            IBufferedCipher cipher = CreateCipher(true, password);

            using (Stream dataStream = file.OpenRead())
            using (Stream outStream = toFile.Create())
            {
                InternalProcessStream(dataStream, outStream, cipher);
            }
        }

        public void EncryptFile(FileInfo file, FileInfo toFile, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(true, password, IV);

            using (Stream dataStream = file.OpenRead())
            using (Stream outStream = toFile.Create())
            {
                InternalProcessStream(dataStream, outStream, cipher);
            }
        }

		public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key)
        {
			IBufferedCipher cipher = CreateCipher(true, key);
			
			using (Stream dataStream = file.OpenRead())
            using (Stream outStream = toFile.Create())
            {
                InternalProcessStream(dataStream, outStream, cipher);
            }
        }

            /// <summary>
            /// Calls the four-argument CreateCipher directly with strictKeys and the caller's IV,
            /// skipping the zeroIV default.
            /// </summary>
            public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV)
        {
			IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);

            using (Stream dataStream = file.OpenRead())
            using (Stream outStream = toFile.Create())
            {
                InternalProcessStream(dataStream, outStream, cipher);
            }            
        }
        
        /// <summary>
        /// Encrypts everything readable from dataStream, starting at its current position, and
        /// writes the result into encryptedStream.
        /// </summary>
        public void EncryptStream(Stream dataStream, Stream encryptedStream, string password)
        {
            IBufferedCipher cipher = CreateCipher(true, password);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

		public void EncryptStream(Stream dataStream, Stream encryptedStream, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(true, password, IV);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        public override void EncryptStream(Stream dataStream, Stream encryptedStream, byte[] key)
        {
            IBufferedCipher cipher = CreateCipher(true, key);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

            public override void EncryptStream(Stream dataStream, Stream encryptedStream, byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);
            InternalProcessStream(dataStream, encryptedStream, cipher);                
        }

        #region EncryptBytes
        /// <summary>
        /// Password is digested inside CreateCipher and always aligned (strict flag false), with
        /// zeroIV as the IV.
        /// </summary>
        public byte[] EncryptBytes(byte[] data, string password)
        {
            IBufferedCipher cipher = CreateCipher(true, password);
            return InternalEncryptBytes(data, cipher);
        }

        /// <summary>
        /// Honours StrictKeys through CreateCipher(bool, byte[]), with zeroIV.
        /// </summary>
        public override byte[] EncryptBytes(byte[] data, byte[] key)
        {
            IBufferedCipher cipher = CreateCipher(true, key);
            return InternalEncryptBytes(data, cipher);
        }

		public override byte[] EncryptBytes(byte[] data, byte[] key, byte[] IV)
        {
			IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);
			return InternalEncryptBytes(data, cipher);
        }
        
        public byte[] EncryptBytes(byte[] data, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(true, password, IV);
            return InternalEncryptBytes(data, cipher);
        }
        #endregion EncryptBytes
        #endregion Encrypt methods

        #region Decrypt methods
        /// <summary>
        /// Must use the same key, IV and mode as the encryption; a wrong key usually surfaces as a
        /// padding error from the engine when the final block is processed.
        /// </summary>
        public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key)
        {            
            IBufferedCipher cipher = CreateCipher(false, key);

            using (Stream dataStream = file.OpenRead())
            using (Stream outStream = toFile.Create())
            {
                InternalProcessStream(dataStream, outStream, cipher);
            }
        }

        public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, strictKeys, key, IV);

            using (Stream dataStream = file.OpenRead())
            using (Stream outStream = toFile.Create())
            {
                InternalProcessStream(dataStream, outStream, cipher);
            }
        }

        public void DecryptFile(FileInfo file, FileInfo toFile, string password)
        {
            IBufferedCipher cipher = CreateCipher(false, password);

            using (Stream dataStream = file.OpenRead())
            using (Stream outStream = toFile.Create())
            {
                InternalProcessStream(dataStream, outStream, cipher);
            }
        }

        public void DecryptFile(FileInfo file, FileInfo toFile, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, password, IV);

            using (Stream dataStream = file.OpenRead())
            using (Stream outStream = toFile.Create())
            {
                InternalProcessStream(dataStream, outStream, cipher);
            }
        }

        /// <summary>
        /// No exception translation on the stream path, so BouncyCastle exceptions reach the caller
        /// unwrapped, unlike DecryptBytes.
        /// </summary>
        public override void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key)
        {
            IBufferedCipher cipher = CreateCipher(false, key);

            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

            public override void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, strictKeys, key, IV);
            
            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        public void DecryptStream(Stream encryptedStream, Stream decryptedStream, string password)
        {
            IBufferedCipher cipher = CreateCipher(false, password);

            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

            public void DecryptStream(Stream encryptedStream, Stream decryptedStream, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, password, IV);

            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }
        
		/// <summary>
		/// After UTF-8 decoding, every NUL character is removed, including any that were part of
		/// the original message.
		/// </summary>
		public string DecryptString(string encryptedMessage, byte[] key)
        {
			byte[] dataBytes = Convert.FromBase64String(encryptedMessage);
            byte[] decryptedData = DecryptBytes(dataBytes, key);
            return BaseLib.UTF8GetString(decryptedData).Replace("\0", "");
        }

        public string DecryptString(string encryptedMessage, byte[] key, byte[] IV)
        {
            byte[] dataBytes = Convert.FromBase64String(encryptedMessage);
            byte[] decryptedData = DecryptBytes(dataBytes, key, IV);
            return BaseLib.UTF8GetString(decryptedData).Replace("\0", "");
        }

		public string DecryptString(string encryptedMessage, string password)
        {
            byte[] dataBytes = Convert.FromBase64String(encryptedMessage);
            byte[] decryptedData = DecryptBytes(dataBytes, password);
            return BaseLib.UTF8GetString(decryptedData).Replace("\0", "");
        } 

		/// <summary>
		/// Rebuilds the IV from the salt exactly as the salted EncryptString does, so both sides
		/// derive identical IV bytes from the same salt text.
		/// </summary>
		public string DecryptString(string encryptedMessage, string password, string salt)
        {
            byte[] dataBytes = Convert.FromBase64String(encryptedMessage);
            byte[] saltBytes = AlignIV(Encoding.UTF8.GetBytes(salt));
            byte[] decryptedData = DecryptBytes(dataBytes, password, saltBytes);
            return BaseLib.UTF8GetString(decryptedData).Replace("\0", "");
        }      

        public string DecryptString(string encryptedMessage, string password, byte[] IV)
        {
            byte[] dataBytes = Convert.FromBase64String(encryptedMessage);
            byte[] decryptedData = DecryptBytes(dataBytes, password, IV);
            return BaseLib.UTF8GetString(decryptedData).Replace("\0", "");
        }
        
        #region DecryptBytes
        /// <summary>
        /// Uses zeroIV, so it pairs with EncryptBytes(data, key) or EncryptString(message, key).
        /// </summary>
        public override byte[] DecryptBytes(byte[] encryptedData, byte[] key)
        {            
            IBufferedCipher cipher = CreateCipher(false, key);
            return InternalDecryptBytes(encryptedData, cipher);
        }

		public override byte[] DecryptBytes(byte[] encryptedData, byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, strictKeys, key, IV);
			return InternalDecryptBytes(encryptedData, cipher);
        }

        public byte[] DecryptBytes(byte[] encryptedData, string password)
        {
            IBufferedCipher cipher = CreateCipher(false, password);
            return InternalDecryptBytes(encryptedData, cipher);
        }

		public byte[] DecryptBytes(byte[] encryptedData, string password, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(false, password, IV);
			return InternalDecryptBytes(encryptedData, cipher);
        }
        #endregion DecryptBytes
        #endregion Decrypt methods
        #endregion Public methods

        #region Private methods        
        /// <summary>
        /// Shared by the file and stream overloads. The final, padded block is only produced when
        /// the CipherStream is disposed at the end of the using block, so the output is incomplete
        /// until this method returns.
        /// </summary>
        private void InternalProcessStream(Stream dataStream, Stream outStream, IBufferedCipher cipher)
        {                        
            using (CipherStream cipherStream = new CipherStream(outStream, null, cipher))
            {
                int bytesRead;
                byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];

                // A Read of 0 means end of input; a short read just writes fewer bytes, since the
                // cipher buffers partial blocks itself.
                while ((bytesRead = dataStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    cipherStream.Write(buffer, 0, bytesRead);                    
                }
            }
        }

        /// <summary>
        /// The whole input is written in one call, and the MemoryStream is not in a using block
        /// because its contents are still needed after the CipherStream is disposed.
        /// </summary>
        private byte[] InternalEncryptBytes(byte[] data, IBufferedCipher cipher)
        {
            try
            {
                MemoryStream outStream = new MemoryStream();

                using (CipherStream cipherStream = new CipherStream(outStream, null, cipher))
                {
                    cipherStream.Write(data, 0, data.Length);
                }

                // Runs after disposal so the final padded block is included; MemoryStream.ToArray
                // still works on a closed stream.
                return outStream.ToArray();                
            }
            catch (Org.BouncyCastle.Crypto.DataLengthException ex)
            {
                throw new DataException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The input is wrapped read-only and fed in 1 MiB chunks, which mirrors
        /// InternalProcessStream but collects the plaintext in memory.
        /// </summary>
        private byte[] InternalDecryptBytes(byte[] encryptedData, IBufferedCipher cipher)
        {
            using (MemoryStream dataStream = new MemoryStream(encryptedData, false))
            {
                try
                {
                    using (MemoryStream decryptedStream = new MemoryStream())
                    {
                        using (CipherStream cipherStream = new CipherStream(decryptedStream, null, cipher))
                        {
                            int bytesRead;
                            byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];

                            while ((bytesRead = dataStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                cipherStream.Write(buffer, 0, bytesRead);                            
                            }

                        }
                        // Read after the inner using block ends, so the last block, with its
                        // padding stripped during disposal, is part of the result.
                        return decryptedStream.ToArray();
                    }
                }
                catch (InvalidCipherTextException ex)
                {
                    // InvalidCipherTextException typically means the padding did not check out
                    // (wrong key, IV or corrupted data); it is rethrown as the library's
                    // CipherException with the original kept as inner exception.
                    throw new CipherException(ex.Message, ex);
                }
                catch (Org.BouncyCastle.Crypto.DataLengthException ex)
                {
                    // DataLengthException, such as input that is not a whole number of blocks,
                    // becomes NCiphers.Exceptions.DataException.
                    throw new DataException(ex.Message, ex);
                }
            }
        }

		#region CreateCipher methods
		/// <summary>
		/// Password keys are digested with the inherited hash and forced through AlignKey, whatever
		/// StrictKeys says.
		/// </summary>
		private IBufferedCipher CreateCipher(bool forEncrypting, string password)
        {
            byte[] key = HashTools.Digest(hash, password);
            return CreateCipher(forEncrypting, false, key, zeroIV);
        }

        /// <summary>
        /// Raw-key path with no IV: applies the instance's StrictKeys setting and the zero IV.
        /// </summary>
        private IBufferedCipher CreateCipher(bool forEncrypting, byte[] key)
        {
            return CreateCipher(forEncrypting, strictKeys, key, zeroIV);            
        }

        private IBufferedCipher CreateCipher(bool forEncrypting, string password, byte[] iv)
        {
            byte[] key = HashTools.Digest(hash, password);
            return CreateCipher(forEncrypting, false, key, iv);            
        }

    /// <summary>
    /// The other CreateCipher overloads all end here. BaseLib.InitCipher builds the buffered cipher
    /// from this instance's settings, then Init binds the key, and the IV unless the mode is ECB.
    /// The key variable is reassigned locally, so the caller's array reference is not replaced.
    /// </summary>
    private IBufferedCipher CreateCipher(bool forEncrypting, bool strictKeySizes, byte[] key, byte[] iv)
        {            
			if (!strictKeySizes)
				key = AlignKey(key);

            IBufferedCipher cipher = BaseLib.InitCipher(this, forEncrypting);

			// ECB takes no IV, so only the key parameter is given; every other mode gets the IV
			// wrapped with the key.
			if (Mode == CipherBlockMode.ECB)
			{
				cipher.Init(forEncrypting, new KeyParameter(key));
			}
			else
			{
				cipher.Init(forEncrypting, new ParametersWithIV(new KeyParameter(key), iv));
			}

			return cipher;
        }
		#endregion CreateCipher methods

		/// <summary>
		/// Supplies the raw Blowfish engine to the base class, which wraps it in the configured
		/// mode and padding.
		/// </summary>
		internal override IBlockCipher ConstructEngine()
		{
			return new BlowfishEngine();
		}

		#endregion Private methods					
	}
}
