using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.IO;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using NCiphers.Hashing;
using NCiphers.Exceptions;
using NCiphers.Util;
using Org.BouncyCastle.Crypto.Engines;

namespace NCiphers.Ciphers
{
	/// <summary>
	/// A wrapper of the DesEdeEngine.
	/// </summary>
    public class TripleDes : BaseCipher, ICipher
    {
		/// <summary>
		/// The default buffer size.
		/// </summary>
		private const int DEFAULT_BUFFER_SIZE = 1024 * 1024;
		
        /// <summary>
        /// Regular constructor.
        /// </summary>
        public TripleDes() : base()
        {
            // 128 / 8 = 16 bytes selects two-key Triple DES, and 192 / 8 = 24 bytes selects
            // three-key Triple DES.
            validKeySizes = new int[]{(128 / 8), (192 / 8)};
            // The engine is built only to read its block size, 8 bytes for DES-EDE. The ciphers
            // that do the work get engines from ConstructEngine.
            Init(validKeySizes, 
                 new DesEdeEngine().GetBlockSize());
            // PKCS7 lets input of any length be encrypted. Decryption must use the same padding,
            // or the final block is rejected.
            Padding = CipherPaddingMode.Pkcs7;
            // CBC is the default, so an IV is used unless Mode is set to ECB.
            Mode = CipherBlockMode.CBC;
            // A SHA-256 digest is 32 bytes, more than the largest valid key of 24.
            // Password-derived keys depend on AlignKey to reach a valid size.
            PasswordHashFunction = HashAlgorithms.SHA256;
        }
	
		/// <summary>
		/// Constructor with custom mode and key size.
		/// </summary>
		/// <param name="mode">The block mode</param>
		/// <param name="keySize">The key size, in bytes</param>
		public TripleDes(CipherBlockMode mode, int keySize) : this()
		{
			// this() has already set CBC. This assignment replaces it and must stay after the
			// chained constructor.
			this.mode = mode;
            // keySize is in bytes, like validKeySizes: 16 or 24. It is stored as given and set
            // after this() has run Init.
            currentKeySize = keySize;
		}

        /// <summary>
        /// Whether keys should be strict or not.
        /// </summary>
        public bool StrictKeys
        {
            get { return strictKeys; }
            // Only the byte[] key overloads read this, at each call. Password overloads always
            // align the digest.
            set { strictKeys = value; }
        }

        /// <summary>
        /// The algorithm's block size in bytes.
        /// </summary>
        public int BlockSize
	    {
        	get { return blockSize; }
    	}

        /// <summary>
        /// Encrypts a message.
        /// </summary>
        /// <param name="message">The message to be encrypted</param>
        /// <param name="password">The password to use as key material</param>
        /// <returns>A base64 string of the encrypted message</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public string EncryptString(string message, string password)
        {
            // UTF-8 here matches the UTF-8 decoding in DecryptString.
            byte[] data = Encoding.UTF8.GetBytes(message);
            // The digest is aligned here because EncryptBytes(byte[], byte[]) aligns only when
            // StrictKeys is false. Without this, a strict instance would pass the 32-byte digest
            // on unchanged.
            byte[] derivedKey = AlignKey(HashTools.Digest(hash, password));
            // No IV is given, so ZeroIV() is used, matching DecryptString(string, string).
            byte[] encrypted = EncryptBytes(data, derivedKey);
            // Ciphertext bytes are not valid text, so they are Base64-encoded for DecryptString to
            // reverse.
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Encrypts a message.
        /// </summary>
        /// <param name="message">The message to be encrypted</param>
        /// <param name="password">The password to use as key material</param>
        /// <param name="IV">The IV that should be used</param>
        /// <returns>A base64 string of the encrypted message</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public string EncryptString(string message, string password,
        	byte[] IV)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            // Aligned for the same reason as in the overload without an IV: the IV overload of
            // EncryptBytes honours StrictKeys.
            byte[] derivedKey = AlignKey(HashTools.Digest(hash, password));
            // The IV must be one block long, 8 bytes, unless Mode is ECB, which ignores it.
            byte[] encrypted = EncryptBytes(data, derivedKey, IV);
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Encrypts a message.
        /// </summary>
        /// <param name="message">The message to be encrypted</param>
        /// <param name="key">A valid key</param>
        /// <returns>A base64 string of the encrypted message</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public string EncryptString(string message, byte[] key)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            // With StrictKeys set, key must already be 16 or 24 bytes. Otherwise it is aligned.
            byte[] encrypted = EncryptBytes(data, key);
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Encrypts a message.
        /// </summary>
        /// <param name="message">The message to be encrypted</param>
        /// <param name="key">A valid key</param>
        /// <param name="IV">The IV that should be used</param>
        /// <returns>A base64 string of the encrypted message</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public string EncryptString(string message, byte[] key, byte[] IV)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            // Same key rule as above. The IV is passed through.
            byte[] encrypted = EncryptBytes(data, key, IV);
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Encrypts a file.
        /// </summary>
        /// <param name="file">The file to be encrypted</param>
        /// <param name="toFile">The destination file</param>
        /// <param name="password">The password to use as key material</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void EncryptFile(FileInfo file, FileInfo toFile, string password)
        {
            // The cipher is set up before either file is opened, so a key error leaves toFile
            // untouched. Create truncates an existing destination.
            IBufferedCipher cipher = CreateCipher(true, password);
            using (Stream fs = file.OpenRead())
            {
                using (Stream outFs = toFile.Create())
                {
                    // BouncyCastle exceptions from the stream path reach the caller unwrapped.
                    InternalProcessStream(fs, outFs, cipher);
                }
            }
        }

        /// <summary>
        /// Encrypts a file.
        /// </summary>
        /// <param name="file">The file to be encrypted</param>
        /// <param name="toFile">The destination file</param>
        /// <param name="password">The password to use as key material</param>
        /// <param name="IV">The IV that should be used</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void EncryptFile(FileInfo file, FileInfo toFile, string password,
        	byte[] IV)
        {
            // Password overloads align the derived key whatever StrictKeys holds.
            IBufferedCipher cipher = CreateCipher(true, password, IV);
            using (Stream fs = file.OpenRead())
            {
                using (Stream outFs = toFile.Create())
                {
                    InternalProcessStream(fs, outFs, cipher);
                }
            }
        }

        /// <summary>
        /// Encrypts a file.
        /// </summary>
        /// <param name="file">The file to be encrypted</param>
        /// <param name="toFile">The destination file</param>
        /// <param name="key">A valid key</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key)
        {
            // This goes through CreateCipher(bool, byte[]), which applies StrictKeys and ZeroIV().
            IBufferedCipher cipher = CreateCipher(true, key);
            using (Stream fs = file.OpenRead())
            {
                using (Stream outFs = toFile.Create())
                {
                    InternalProcessStream(fs, outFs, cipher);
                }
            }
        }

        /// <summary>
        /// Encrypts a file.
        /// </summary>
        /// <param name="file">The file to be encrypted</param>
        /// <param name="toFile">The destination file</param>
        /// <param name="key">A valid key</param>
        /// <param name="IV">The IV that should be used</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key,
        	byte[] IV)
        {
            // This calls the four-argument CreateCipher directly with StrictKeys, so the IV and
            // non-IV key overloads follow one key rule.
            IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);
            using (Stream fs = file.OpenRead())
            {
                using (Stream outFs = toFile.Create())
                {
                    InternalProcessStream(fs, outFs, cipher);
                }
            }
        }

        /// <summary>
        /// Encrypts a Stream.
        /// </summary>
        /// <param name="dataStream">The stream to be encrypted</param>
        /// <param name="encryptedStream">The stream to be encrypted to</param>
        /// <param name="key">The key to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public override void EncryptStream(Stream dataStream, Stream encryptedStream,
                                           byte[] key)
        {
            // Without an IV, ZeroIV() is used. The result decrypts only through an overload that
            // also uses it.
            IBufferedCipher cipher = CreateCipher(true, key);
            // Output is complete only once this returns, because the padded final block is written
            // when the CipherStream is disposed.
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        /// <summary>
        /// Encrypts a Stream.
        /// </summary>
        /// <param name="dataStream">The stream to be encrypted</param>
        /// <param name="encryptedStream">The stream to be encrypted to</param>
        /// <param name="key">The key to use</param>
        /// <param name="IV">The IV that should be used</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public override void EncryptStream(Stream dataStream, Stream encryptedStream,
                                           byte[] key, byte[] IV)
        {
            IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        /// <summary>
        /// Encrypts a Stream.
        /// </summary>
        /// <param name="dataStream">The stream to be encrypted</param>
        /// <param name="encryptedStream">The stream to be encrypted to</param>
        /// <param name="password">The password to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void EncryptStream(Stream dataStream, Stream encryptedStream, string password)
        {
            // The key comes from the password digest. StrictKeys is ignored.
            IBufferedCipher cipher = CreateCipher(true, password);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        /// <summary>
        /// Encrypts a Stream.
        /// </summary>
        /// <param name="dataStream">The stream to be encrypted</param>
        /// <param name="encryptedStream">The stream to be encrypted to</param>
        /// <param name="password">The password to use</param>
        /// <param name="IV">The IV that should be used</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void EncryptStream(Stream dataStream, Stream encryptedStream,
        	string password, byte[] IV)
        {
            // The same IV must be given when decrypting.
            IBufferedCipher cipher = CreateCipher(true, password, IV);
            InternalProcessStream(dataStream, encryptedStream, cipher);
        }

        /// <summary>
        /// Encrypts a byte[] buffer.
        /// </summary>
        /// <param name="data">The data to be encrypted</param>
        /// <param name="password">The password to use</param>
        /// <returns>The encrypted buffer</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public byte[] EncryptBytes(byte[] data, string password)
        {
            // Same key derivation as EncryptString(string, string).
            IBufferedCipher cipher = CreateCipher(true, password);
            return InternalEncryptBytes(data, cipher);
        }

        /// <summary>
        /// Encrypts a byte[] buffer.
        /// </summary>
        /// <param name="data">The data to be encrypted</param>
        /// <param name="key">The key to use</param>
        /// <returns>The encrypted buffer</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public override byte[] EncryptBytes(byte[] data, byte[] key)
        {
            // StrictKeys decides whether key is aligned or must already be 16 or 24 bytes.
            IBufferedCipher cipher = CreateCipher(true, key);
            return InternalEncryptBytes(data, cipher);
        }

        /// <summary>
        /// Encrypts a byte[] buffer.
        /// </summary>
        /// <param name="data">The data to be encrypted</param>
        /// <param name="key">The key to use</param>
        /// <param name="IV">The IV that should be used</param>
        /// <returns>The encrypted buffer</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public override byte[] EncryptBytes(byte[] data, byte[] key, byte[] IV)
        {
            // The four-argument CreateCipher is called with StrictKeys and the caller's IV.
            IBufferedCipher cipher = CreateCipher(true, strictKeys, key, IV);
            return InternalEncryptBytes(data, cipher);
        }

        /// <summary>
        /// Encrypts a byte[] buffer.
        /// </summary>
        /// <param name="data">The data to be encrypted</param>
        /// <param name="password">The password to use</param>
        /// <param name="IV">The IV that should be used</param>
        /// <returns>The encrypted buffer</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public byte[] EncryptBytes(byte[] data, string password, byte[] IV)
        {
            // The password digest is aligned, and the IV is passed through.
            IBufferedCipher cipher = CreateCipher(true, password, IV);
            return InternalEncryptBytes(data, cipher);
        }

        /// <summary>
        /// Decrypts a file.
        /// </summary>
        /// <param name="file">The file to be decrypted</param>
        /// <param name="toFile">The destination file</param>
        /// <param name="key">The key to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key)
        {
            // Decryption without an IV matches only encryption that also used ZeroIV().
            IBufferedCipher cipher = CreateCipher(false, key);
            using (Stream encFs = file.OpenRead())
            {
                using (Stream outFs = toFile.Create())
                {
                    // Wrong keys or bad padding surface here unwrapped, not as CipherException.
                    InternalProcessStream(encFs, outFs, cipher);
                }
            }
        }

        /// <summary>
        /// Decrypts a file.
        /// </summary>
        /// <param name="file">The file to be decrypted</param>
        /// <param name="toFile">The destination file</param>
        /// <param name="key">The key to use</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV)
        {
            // Key handling mirrors the IV-taking encryption overloads, so StrictKeys must match on
            // both sides.
            IBufferedCipher cipher = CreateCipher(false, strictKeys, key, IV);
            using (Stream encFs = file.OpenRead())
            {
                using (Stream outFs = toFile.Create())
                {
                    InternalProcessStream(encFs, outFs, cipher);
                }
            }
        }

        /// <summary>
        /// Decrypts a file that was encrypted with a password-based key.
        /// </summary>
        /// <param name="file">The file to be decrypted</param>
        /// <param name="toFile">The destination file</param>
        /// <param name="password">The password to use as key material</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void DecryptFile(FileInfo file, FileInfo toFile, string password)
        {
            // The same PasswordHashFunction as at encryption is needed, or the key differs.
            IBufferedCipher cipher = CreateCipher(false, password);
            using (Stream encFs = file.OpenRead())
            {
                using (Stream outFs = toFile.Create())
                {
                    InternalProcessStream(encFs, outFs, cipher);
                }
            }
        }

        /// <summary>
        /// Decrypts a file that was encrypted with a password-based key.
        /// </summary>
        /// <param name="file">The file to be decrypted</param>
        /// <param name="toFile">The destination file</param>
        /// <param name="password">The password to use as key material</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void DecryptFile(FileInfo file, FileInfo toFile,
                                string password, byte[] IV)
        {
            // Both the password and the IV must equal those used to encrypt.
            IBufferedCipher cipher = CreateCipher(false, password, IV);
            using (Stream encFs = file.OpenRead())
            {
                using (Stream outFs = toFile.Create())
                {
                    InternalProcessStream(encFs, outFs, cipher);
                }
            }
        }

        /// <summary>
        /// Decrypts a Stream.
        /// </summary>
        /// <param name="encryptedStream">The stream to be decrypted</param>
        /// <param name="decryptedStream">The stream with the decrypted data</param>
        /// <param name="key">The key to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public override void DecryptStream(Stream encryptedStream,
                                           Stream decryptedStream,
                                           byte[] key)
        {
            // StrictKeys and ZeroIV() apply, as in the matching EncryptStream.
            IBufferedCipher cipher = CreateCipher(false, key);
            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        /// <summary>
        /// Decrypts a Stream.
        /// </summary>
        /// <param name="encryptedStream">The stream to be decrypted</param>
        /// <param name="decryptedStream">The stream with the decrypted data</param>
        /// <param name="key">The key to use</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public override void DecryptStream(Stream encryptedStream,
                                           Stream decryptedStream,
                                           byte[] key, byte[] IV)
        {
            // The caller's IV is used, and StrictKeys decides key alignment.
            IBufferedCipher cipher = CreateCipher(false, strictKeys, key, IV);
            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        /// <summary>
        /// Decrypts a Stream.
        /// </summary>
        /// <param name="encryptedStream">The stream to be decrypted</param>
        /// <param name="decryptedStream">The stream with the decrypted data</param>
        /// <param name="password">The password to use as key material</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void DecryptStream(Stream encryptedStream,
                                  Stream decryptedStream,
                                  string password)
        {
            // The password digest is always aligned.
            IBufferedCipher cipher = CreateCipher(false, password);
            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        /// <summary>
        /// Decrypts a Stream.
        /// </summary>
        /// <param name="encryptedStream">The stream to be decrypted</param>
        /// <param name="decryptedStream">The stream with the decrypted data</param>
        /// <param name="password">The password to use as key material</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public void DecryptStream(Stream encryptedStream,
                                  Stream decryptedStream,
                                  string password, byte[] IV)
        {
            // The password digest is aligned, and the caller's IV is used.
            IBufferedCipher cipher = CreateCipher(false, password, IV);
            InternalProcessStream(encryptedStream, decryptedStream, cipher);
        }

        /// <summary>
        /// Decrypts a string that was encrypted with a key-based key.
        /// </summary>
        /// <param name="encryptedMessage">The base64 string of the message to be decrypted</param>
        /// <param name="key">The key to use as key material</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public string DecryptString(string encryptedMessage, byte[] key)
        {
            // Invalid Base64 throws FormatException before any decryption, and is not turned into
            // CipherException.
            byte[] data = Convert.FromBase64String(encryptedMessage);
            byte[] decrypted = DecryptBytes(data, key);
            // Every NUL character is removed, including any the original message held. Such
            // messages do not come back exactly as they went in.
            return BaseLib.UTF8GetString(decrypted).Replace("\0", "");
        }

        /// <summary>
        /// Decrypts a string that was encrypted with a key-based key.
        /// </summary>
        /// <param name="encryptedMessage">The base64 string of the message to be decrypted</param>
        /// <param name="key">The key to use as key material</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public string DecryptString(string encryptedMessage, byte[] key, byte[] IV)
        {
            byte[] data = Convert.FromBase64String(encryptedMessage);
            byte[] decrypted = DecryptBytes(data, key, IV);
            // NUL removal applies here too.
            return BaseLib.UTF8GetString(decrypted).Replace("\0", "");
        }

        /// <summary>
        /// Decrypts a string that was encrypted with a password-based key.
        /// </summary>
        /// <param name="encryptedMessage">The base64 string of the message to be decrypted</param>
        /// <param name="password">The password to use as key material</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public string DecryptString(string encryptedMessage, string password)
        {
            byte[] data = Convert.FromBase64String(encryptedMessage);
            byte[] decrypted = DecryptBytes(data, password);
            // NUL removal applies here too.
            return BaseLib.UTF8GetString(decrypted).Replace("\0", "");
        }

        /// <summary>
        /// Decrypts a string that was encrypted with a password-based key.
        /// </summary>
        /// <param name="encryptedMessage">The base64 string of the message to be decrypted</param>
        /// <param name="password">The password to use as key material</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public string DecryptString(string encryptedMessage, string password, byte[] IV)
        {
            byte[] data = Convert.FromBase64String(encryptedMessage);
            byte[] decrypted = DecryptBytes(data, password, IV);
            // NUL removal applies here too.
            return BaseLib.UTF8GetString(decrypted).Replace("\0", "");
        }

        /// <summary>
        /// Decrypts a byte[] buffer.
        /// </summary>
        /// <param name="encryptedData">The data to be decrypted</param>
        /// <param name="key">The key to use</param>
        /// <returns>The decrypted buffer</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public override byte[] DecryptBytes(byte[] encryptedData, byte[] key)
        {
            // StrictKeys and ZeroIV() apply.
            IBufferedCipher cipher = CreateCipher(false, key);
            return InternalDecryptBytes(encryptedData, cipher);
        }

        /// <summary>
        /// Decrypts a byte[] buffer.
        /// </summary>
        /// <param name="encryptedData">The data to be decrypted</param>
        /// <param name="key">The key to use</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <returns>The decrypted buffer</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public override byte[] DecryptBytes(byte[] encryptedData, byte[] key, byte[] IV)
        {
            // StrictKeys decides key alignment, and the caller's IV is used.
            IBufferedCipher cipher = CreateCipher(false, strictKeys, key, IV);
            return InternalDecryptBytes(encryptedData, cipher);
        }

        /// <summary>
        /// Decrypts a byte[] buffer.
        /// </summary>
        /// <param name="encryptedData">The data to be decrypted</param>
        /// <param name="password">The password to use as key material</param>
        /// <returns>The decrypted buffer</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public byte[] DecryptBytes(byte[] encryptedData, string password)
        {
            // The key is digested and aligned, as for encryption.
            IBufferedCipher cipher = CreateCipher(false, password);
            return InternalDecryptBytes(encryptedData, cipher);
        }

        /// <summary>
        /// Decrypts a byte[] buffer.
        /// </summary>
        /// <param name="encryptedData">The data to be decrypted</param>
        /// <param name="password">The password to use as key material</param>
        /// <param name="IV">The initialization vector to use</param>
        /// <returns>The decrypted buffer</returns>
        /// <exception cref="NCiphers.Exceptions.CipherException">
        /// Thrown when a cipher error occurs
        /// </exception>
        public byte[] DecryptBytes(byte[] encryptedData, string password, byte[] IV)
        {
            // The password key and the caller's IV must both match the encrypting call.
            IBufferedCipher cipher = CreateCipher(false, password, IV);
            return InternalDecryptBytes(encryptedData, cipher);
        }

        /// <summary>
        /// Implementation of the stream cipher encryption.
        /// </summary>
        /// <param name="dataStream">The input stream</param>
        /// <param name="outStream">The output stream</param>
        /// <param name="cipher">The cipher to be used</param>
        private void InternalProcessStream(Stream dataStream, Stream outStream, IBufferedCipher cipher)
        {
            // The padded final block is written only when this CipherStream is disposed.
            using (CipherStream cs = new CipherStream(outStream, null, cipher))
            {
                int read;
                // 1024 * 1024 = 1,048,576 bytes, allocated anew on every call.
                byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];
                // Read may return fewer bytes than requested. Only 0 ends the loop, and the cipher
                // buffers partial blocks.
                while ((read = dataStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    cs.Write(buffer, 0, read);
                }
            }
        }

        /// <summary>
        /// Implementation of the data encryption.
        /// </summary>
        /// <param name="data">The input data to be encrypted</param>
        /// <param name="cipher">The cipher to be used</param>
        private byte[]
                InternalEncryptBytes(byte[] data, IBufferedCipher cipher)
        {
            try
            {
                // ToArray runs after the CipherStream is disposed, since only then is the final
                // block present. MemoryStream.ToArray still works once the stream is closed.
                MemoryStream ms = new MemoryStream();
                using (CipherStream cs = new CipherStream(ms, null, cipher))
                {
                    // With 8-byte blocks and PKCS7, empty data still yields 8 bytes of output, and
                    // 13 bytes in gives 16 out.
                    cs.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
            catch (DataLengthException e)
            {
                // Only DataLengthException is translated. Other exceptions propagate unchanged.
                throw new NCiphers.Exceptions.DataException(e.Message, e);
            }
        }

        /// <summary>
        /// Implementation of the data decryption.
        /// </summary>
        /// <param name="encryptedData">The input data to be decrypted</param>
        /// <param name="cipher">The cipher to be used</param>
        private byte[]
                InternalDecryptBytes(byte[] encryptedData, IBufferedCipher cipher)
        {
            // This wraps encryptedData read-only without copying.
            using (MemoryStream msIn = new MemoryStream(encryptedData, false))
            {
                try
                {
                    using (MemoryStream msFinal = new MemoryStream())
                    {
                        using (CipherStream cs = new CipherStream(msFinal, null, cipher))
                        {
                            int rd;
                            byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];
                            while ((rd = msIn.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                cs.Write(buffer, 0, rd);
                            }
                        }
                        // This is reached only after cs is disposed, so the final block's padding
                        // has been checked and removed.
                        return msFinal.ToArray();
                    }
                }
                catch (InvalidCipherTextException e)
                {
                    // Raised when the cipher rejects the final block. A wrong key, IV, mode or
                    // padding typically shows up here.
                    throw new NCiphers.Exceptions.CipherException(e.Message, e);
                }
                catch (DataLengthException e)
                {
                    throw new NCiphers.Exceptions.DataException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Implementation of the cipher instance creation.
        /// </summary>
        /// <param name="forEncrypting">Whether the cipher should be initialized for
        ///                             encryption or decryption</param>
        /// <param name="password">The password to derive the key from.</param>
        private IBufferedCipher
                CreateCipher(bool forEncrypting, string password)
        {
            // strictKeySizes is always false for passwords, so the digest is aligned whatever
            // StrictKeys holds.
            byte[] derivedKey = HashTools.Digest(hash, password);
            // With no IV, both directions use ZeroIV(), so they must both take this route or pass
            // that same IV.
            return CreateCipher(forEncrypting, false, derivedKey, ZeroIV());
        }

        /// <summary>
        /// Implementation of the cipher instance creation.
        /// </summary>
        /// <param name="forEncrypting">Whether the cipher should be initialized for
        ///                             encryption or decryption</param>
        /// <param name="key">The key to derive the object from.</param>
        private IBufferedCipher
                CreateCipher(bool forEncrypting, byte[] key)
        {

            // Unlike the password overloads, this honours StrictKeys.
            return CreateCipher(forEncrypting, strictKeys, key, ZeroIV());
        }

        /// <summary>
        /// Implementation of the cipher instance creation.
        /// </summary>
        /// <param name="forEncrypting">Whether the cipher should be initialized for
        ///                             encryption or decryption</param>
        /// <param name="password">The password to derive the key from.</param>
        /// <param name="iv">An InitializationVector.</param>
        private IBufferedCipher
                CreateCipher(bool forEncrypting, string password, byte[] iv)
        {
            byte[] derivedKey = HashTools.Digest(hash, password);
            return CreateCipher(forEncrypting, false, derivedKey, iv);
        }

        /// <summary>
        /// Implementation of the cipher instance creation.
        /// </summary>
        /// <param name="forEncrypting">Whether the cipher should be initialized for
        ///                             encryption or decryption</param>
        /// <param name="strictKeySizes">If this is <code>false</code> the key will 
        /// 							be tuned to the nearest 
        /// 							valid one.</param>
        /// <param name="key">The binary key material.</param>
        /// <param name="iv">An InitializationVector.</param>
        private IBufferedCipher
                CreateCipher(bool forEncrypting, bool strictKeySizes, byte[] key, byte[] iv)
        {
            // When strict, key reaches the engine unchanged, so its length must already be 16 or
            // 24 bytes for DES-EDE.
            if (!strictKeySizes)
                key = AlignKey(key);
            IBufferedCipher cipher = BaseLib.InitCipher(this, forEncrypting);

            // Mode is read now, so a later change affects only ciphers created afterwards. ECB
            // ignores iv, and other modes receive it through ParametersWithIV.
            if (mode == CipherBlockMode.ECB)
                cipher.Init(forEncrypting,
                            new KeyParameter(key));
            else
                cipher.Init(forEncrypting,
                            new ParametersWithIV(
                    new KeyParameter(key), iv));
            return cipher;
        }
        
        ///<inheritdoc />
        override internal IBlockCipher ConstructEngine()
        {
           // A new engine per call, so ciphers never share engine state.
           return new DesEdeEngine();
        }
    }
}
