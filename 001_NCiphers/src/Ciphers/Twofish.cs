/*
 * Twofish encryption and decryption of strings, byte arrays, streams and files through
 * BouncyCastle's TwofishEngine. Every public overload builds a freshly initialised buffered cipher
 * through one of the CreateCipher overloads and passes it to one of three private workers:
 * InternalProcessStream, InternalEncryptBytes or InternalDecryptBytes. Password overloads hash the
 * password with the configured hash and always send the digest through AlignKey. Raw-key overloads
 * call AlignKey only when StrictKeys is false. Overloads without an IV fall back to zeroIV. String
 * methods wrap the byte methods, using UTF-8 text on the plaintext side and Base64 on the
 * ciphertext side.
 */
using System;
using System.IO;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.IO;

using NCiphers.Exceptions;
using NCiphers.Util;

namespace NCiphers.Ciphers
{
    public class Twofish : BaseCipher, ICipher
    {
		/// <summary>
		/// IV used when the caller supplies none: a new byte array of one block length, so C# fills
		/// it with zero bytes. This field initializer runs after the static blockSize is already
		/// set.
		/// </summary>
		private byte[] zeroIV = new byte[blockSize];
		/// <summary>
		/// Read from a throwaway engine so that BlockSize and zeroIV follow the engine. For Twofish
		/// this is 16 bytes.
		/// </summary>
		private static int blockSize = new TwofishEngine().GetBlockSize();
		private int minKeySize = 4;
		private int maxKeySize = 32;
		/// <summary>
		/// 1024 * 1024 bytes, the chunk size used by the read loops below.
		/// </summary>
		private const int DEFAULT_BUFFER_SIZE = 1048576; //1 MB

		public Twofish()
		{
			// Defaults are PKCS7 padding, CBC mode and SHA256 password hashing. The callers can
			// change them before creating a cipher, because CreateCipher reads Mode each time it
			// runs.
			this.validKeySizes = new int[] { 16, 24, 32 };
			this.Padding = CipherPaddingMode.Pkcs7;
			Mode = CipherBlockMode.CBC;
			PasswordHashFunction = NCiphers.Hashing.HashAlgorithms.SHA256;
		}

		public int GetMinKeySize()
		{ return minKeySize; }

		public int GetMaxKeySize()
		{ return maxKeySize; }

		public bool StrictKeys
		{
			// strictKeys is read by the raw-key overloads. When it is false, keys are passed
			// through AlignKey before use.
			get { return strictKeys; }
			set { strictKeys = value; }
		}

		public int BlockSize
		{
			get { return blockSize; }
		}

		#region String encryption methods

		public string EncryptString(string message, string password)
		{
			byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(message);
			// The digest is aligned here, and EncryptBytes(byte[], byte[]) can align it again when
			// StrictKeys is false. The matching DecryptString overload instead goes through
			// CreateCipher(bool, string). Example: "hi" is 2 UTF-8 bytes, and PKCS7 pads it to one
			// 16-byte block, which becomes 24 Base64 characters.
			byte[] key = AlignKey(NCiphers.Hashing.HashTools.Digest(hash, password));
			byte[] encMessageBytes = EncryptBytes(plainBytes, key);
			return Convert.ToBase64String(encMessageBytes);

		}

		public string EncryptString(string message, string password, byte[] IV)
		{
			byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(message);
			byte[] key = AlignKey(NCiphers.Hashing.HashTools.Digest(hash, password));
			byte[] encMessageBytes = EncryptBytes(plainBytes, key, IV);
			return Convert.ToBase64String(encMessageBytes);

		}

		public string EncryptString(string message, byte[] key)
		{
			byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(message);
			byte[] encMessageBytes = EncryptBytes(plainBytes, key);
			return Convert.ToBase64String(encMessageBytes);
		}

		public string EncryptString(string message, byte[] key, byte[] IV)
		{
			byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(message);
			byte[] encMessageBytes = EncryptBytes(plainBytes, key, IV);
			return Convert.ToBase64String(encMessageBytes);
		}
		#endregion

		#region Data encryption methods
		public void EncryptFile(FileInfo file, FileInfo toFile, string password)
		{
			// Each call gets its own cipher instance, so no cipher state carries over between
			// operations.
			IBufferedCipher _cipher = CreateCipher(true, password);

			// The source file is opened for reading. toFile.Create() truncates or creates the
			// target. Both files are released even if encryption throws.
			using (FileStream fs = file.OpenRead())
			{
				using (FileStream outSt = toFile.Create())
				{
					InternalProcessStream(fs, outSt, _cipher);
				}
			}
		}

		public void EncryptFile(FileInfo file, FileInfo toFile, string password, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(true, password, IV);

			using (FileStream fs = file.OpenRead())
			{
				using (FileStream outSt = toFile.Create())
				{
					InternalProcessStream(fs, outSt, _cipher);
				}
			}
		}

		public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key)
		{
			IBufferedCipher _cipher = CreateCipher(true, key);

			using (FileStream fs = file.OpenRead())
			{
				using (FileStream outSt = toFile.Create())
				{
					InternalProcessStream(fs, outSt, _cipher);
				}
			}
		}

		public void EncryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV)
		{
			// Uses the strictKeys property rather than aligning unconditionally, so with
			// StrictKeys set the key must already be a length the engine accepts.
			IBufferedCipher _cipher = CreateCipher(true, strictKeys, key, IV);

			using (FileStream fs = file.OpenRead())
			{
				using (FileStream outSt = toFile.Create())
				{
					InternalProcessStream(fs, outSt, _cipher);
				}
			}
		}

		public override void EncryptStream(Stream dataStream, Stream encryptedStream, byte[] key)
		{
			IBufferedCipher _cipher = CreateCipher(true, key);

			InternalProcessStream(dataStream, encryptedStream, _cipher);
		}

		public override void EncryptStream(Stream dataStream, Stream encryptedStream, byte[] key, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(true, strictKeys, key, IV);

			InternalProcessStream(dataStream, encryptedStream, _cipher);
		}

		public void EncryptStream(Stream dataStream, Stream encryptedStream, string password)
		{
			IBufferedCipher _cipher = CreateCipher(true, password);

			InternalProcessStream(dataStream, encryptedStream, _cipher);
		}

		public void EncryptStream(Stream dataStream, Stream encryptedStream, string password, byte[] IV)
		{

			IBufferedCipher _cipher = CreateCipher(true, password, IV);

			InternalProcessStream(dataStream, encryptedStream, _cipher);
		}

		public byte[] EncryptBytes(byte[] data, string password)
		{
			IBufferedCipher _cipher = CreateCipher(true, password);

			return InternalEncryptBytes(data, _cipher);
		}

		public override byte[] EncryptBytes(byte[] data, byte[] key)
		{
			IBufferedCipher _cipher = CreateCipher(true, key);

			return InternalEncryptBytes(data, _cipher);
		}

		public override byte[] EncryptBytes(byte[] data, byte[] key, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(true, strictKeys, key, IV);

			return InternalEncryptBytes(data, _cipher);
		}

		public byte[] EncryptBytes(byte[] data, string password, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(true, password, IV);

			return InternalEncryptBytes(data, _cipher);
		}
		#endregion

		#region Data decryption methods

		public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key)
		{
			IBufferedCipher _cipher = CreateCipher(false, key);

			using (FileStream fs = file.OpenRead())
			{
				using (FileStream outSt = toFile.Create())
				{
					InternalProcessStream(fs, outSt, _cipher);
				}
			}
		}

		public void DecryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(false, strictKeys, key, IV);

			using (FileStream fs = file.OpenRead())
			{
				using (FileStream outSt = toFile.Create())
				{
					InternalProcessStream(fs, outSt, _cipher);
				}
			}
		}

		public void DecryptFile(FileInfo file, FileInfo toFile, string password)
		{
			IBufferedCipher _cipher = CreateCipher(false, password);

			using (FileStream fs = file.OpenRead())
			{
				using (FileStream outSt = toFile.Create())
				{
					InternalProcessStream(fs, outSt, _cipher);
				}
			}
		}

		public void DecryptFile(FileInfo file, FileInfo toFile, string password, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(false, password, IV);

			using (FileStream fs = file.OpenRead())
			{
				using (FileStream outSt = toFile.Create())
				{
					InternalProcessStream(fs, outSt, _cipher);
				}
			}
		}

		public override void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key)
		{
			IBufferedCipher _cipher = CreateCipher(false, key);

			InternalProcessStream(encryptedStream, decryptedStream, _cipher);
		}

		public override void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(false, strictKeys, key, IV);

			InternalProcessStream(encryptedStream, decryptedStream, _cipher);
		}

		public void DecryptStream(Stream encryptedStream, Stream decryptedStream, string password)
		{
			IBufferedCipher _cipher = CreateCipher(false, password);

			InternalProcessStream(encryptedStream, decryptedStream, _cipher);
		}

		public void DecryptStream(Stream encryptedStream, Stream decryptedStream, string password, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(false, password, IV);

			InternalProcessStream(encryptedStream, decryptedStream, _cipher);
		}
		#endregion

		#region String decryption methods
		public string DecryptString(string encryptedMessage, byte[] key)
		{
			byte[] encMessageBytes = Convert.FromBase64String(encryptedMessage);
			byte[] plainMessageBytes = DecryptBytes(encMessageBytes, key);
			// Every NUL character is removed from the decoded text, including any NUL that was
			// part of the original message.
			return BaseLib.UTF8GetString(plainMessageBytes).Replace("\0", "");
		}

		public string DecryptString(string encryptedMessage, byte[] key, byte[] IV)
		{
			byte[] encMessageBytes = Convert.FromBase64String(encryptedMessage);
			byte[] plainMessageBytes = DecryptBytes(encMessageBytes, key, IV);
			return BaseLib.UTF8GetString(plainMessageBytes).Replace("\0", "");
		}

		public string DecryptString(string encryptedMessage, string password)
		{
			byte[] encMessageBytes = Convert.FromBase64String(encryptedMessage);
			byte[] plainMessageBytes = DecryptBytes(encMessageBytes, password);
			return BaseLib.UTF8GetString(plainMessageBytes).Replace("\0", "");
		}

		public string DecryptString(string encryptedMessage, string password, byte[] IV)
		{
			byte[] encMessageBytes = Convert.FromBase64String(encryptedMessage);
			byte[] plainMessageBytes = DecryptBytes(encMessageBytes, password, IV);
			return BaseLib.UTF8GetString(plainMessageBytes).Replace("\0", "");
		}
		#endregion

		#region Byte decryptions methods

		public override byte[] DecryptBytes(byte[] encryptedData, byte[] key)
		{
			IBufferedCipher _cipher = CreateCipher(false, key);

			return InternalDecryptBytes(encryptedData, _cipher);
		}

		public override byte[] DecryptBytes(byte[] encryptedData, byte[] key, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(false, strictKeys, key, IV);

			return InternalDecryptBytes(encryptedData, _cipher);
		}

		public byte[] DecryptBytes(byte[] encryptedData, string password)
		{
			IBufferedCipher _cipher = CreateCipher(false, password);

			return InternalDecryptBytes(encryptedData, _cipher);
		}

		public byte[] DecryptBytes(byte[] encryptedData, string password, byte[] IV)
		{
			IBufferedCipher _cipher = CreateCipher(false, password, IV);

			return InternalDecryptBytes(encryptedData, _cipher);
		}
		#endregion

		#region private methods
		private void InternalProcessStream(Stream dataStream, Stream outStream, IBufferedCipher cipher)
		{
			// The null argument means the CipherStream only transforms writes. Disposing it at the
			// end of the using block is what emits the final padded or unpadded block. Exceptions
			// from this path are not wrapped into DataException or CipherException.
			using (CipherStream cs = new CipherStream(outStream, null, cipher))
			{
				int bytesRead;
				byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];

				// Read returns 0 only at end of stream. Partial reads are written exactly as
				// returned, so input lengths that are not multiples of the buffer size are
				// handled.
				while ((bytesRead = dataStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					cs.Write(buffer, 0, bytesRead);
				}

			}
		}

		private byte[] InternalEncryptBytes(byte[] data, IBufferedCipher cipher)
		{
			try
			{
				using (MemoryStream outStr = new MemoryStream())
				{
					// The inner using must close before ToArray. Disposing the CipherStream
					// flushes the last block into outStr, and MemoryStream.ToArray still returns
					// its contents after the stream is closed.
					using (CipherStream cs = new CipherStream(outStr, null, cipher))
					{
						cs.Write(data, 0, data.Length);
					}

					return outStr.ToArray();
				}
			}
			catch (DataLengthException e) //can occur when the last block to encrypt is smaller then the cipher block size and no padding is selected
			{
				throw new DataException(e.Message, e);
			}
		}

		private byte[] InternalDecryptBytes(byte[] encryptedData, IBufferedCipher cipher)
		{
			// The ciphertext is wrapped read-only, so it can be fed through the same chunked loop
			// as the stream path.
			using (MemoryStream encryptStream = new MemoryStream(encryptedData, false))
			{
				try
				{
					using (MemoryStream ms = new MemoryStream())
					{
						using (CipherStream cs = new CipherStream(ms, null, cipher))
						{
							int bytesRead;
							byte[] buffer = new byte[DEFAULT_BUFFER_SIZE];

							while ((bytesRead = encryptStream.Read(buffer, 0, buffer.Length)) > 0)
							{
								cs.Write(buffer, 0, bytesRead);
							}

						}
						// Runs after the CipherStream is disposed. At that point the final block
						// has been decrypted and any padding has been stripped by the cipher.
						return ms.ToArray();
					}
				}
				catch (InvalidCipherTextException e)
				{
					throw new CipherException(e.Message, e);
				}
				catch (DataLengthException e)
				{
					throw new DataException(e.Message, e);
				}
			}
		}

		/// <summary>
		/// The overloads form a chain. Password overloads digest the password and force alignment
		/// by passing false. Raw-key overloads pass strictKeys through. Overloads without an IV
		/// substitute zeroIV. Every overload ends in the four-argument overload.
		/// </summary>
		private IBufferedCipher CreateCipher(bool forEncrypting, string password)
		{
			byte[] key = NCiphers.Hashing.HashTools.Digest(hash, password);
			return CreateCipher(forEncrypting, false, key, zeroIV);
		}

		private IBufferedCipher CreateCipher(bool forEncrypting, byte[] key)
		{
			return CreateCipher(forEncrypting, strictKeys, key, zeroIV);
		}

		private IBufferedCipher CreateCipher(bool forEncrypting, string password, byte[] iv)
		{
			byte[] key = NCiphers.Hashing.HashTools.Digest(hash, password);
			return CreateCipher(forEncrypting, false, key, iv);
		}

		private IBufferedCipher CreateCipher(bool forEncrypting, bool strictKeySizes, byte[] key, byte[] iv)
		{
			// Skipped when strict, so the key reaches KeyParameter unchanged. In that case an
			// unsupported length is rejected by the engine during Init.
			if (!strictKeySizes) { key = AlignKey(key); }

			// The padding and block mode around the engine come from this instance's settings,
			// which is why ConstructEngine is overridden below.
			IBufferedCipher cipher = BaseLib.InitCipher(this, forEncrypting);

			if (this.Mode == CipherBlockMode.ECB)
			{
				// ECB takes no IV, so any IV passed in is ignored in this mode.
				cipher.Init(forEncrypting, new KeyParameter(key));
			}
			else
			{
				// Non-ECB modes need the IV bundled with the key. The decrypting side must use the
				// same IV as the encrypting side, or the output will not match the original.
				cipher.Init(forEncrypting, new ParametersWithIV(new KeyParameter(key), iv));
			}

			return cipher;
		}

		internal override IBlockCipher ConstructEngine()
		{
			// Hook for BaseLib.InitCipher, which obtains the block engine through this method. It
			// returns a new engine each time, so ciphers never share engine state.
			return new TwofishEngine();
		}

		#endregion
	}
}
