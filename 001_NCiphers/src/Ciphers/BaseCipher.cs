/*
 * Holds the shared settings of a block cipher (padding, chaining mode, password hash, accepted key
 * sizes, block size) and fits keys and IVs to them before a subclass builds its engine. A subclass
 * calls Init with its accepted key byte lengths and block size, then may set a fixed key size. The
 * AlignKey and AlignIV helpers feed the subclass's cipher setup, and the abstract byte and stream
 * members are the operations each algorithm supplies.
 */
using System; 
using NCiphers.Hashing; 
using NCiphers.Util;
using System.IO;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto;

namespace NCiphers.Ciphers
{
    public abstract class BaseCipher
    {
        protected CipherPaddingMode padding = CipherPaddingMode.Pkcs7;
        protected CipherBlockMode mode = CipherBlockMode.CBC;
        protected HashAlgorithms hash = HashAlgorithms.SHA256;
        protected bool strictKeys = false;
        /// <summary>
        /// Key lengths in bytes, expected in ascending order: GetMinKeySize and GetMaxKeySize read
        /// the first and last entries, and AlignKey pads to the first larger entry.
        /// </summary>
        protected int[] validKeySizes;
        protected int[] validKeySizesBits;
        /// <summary>
        /// Zero means no fixed size, so AlignKey picks an accepted size from the key's own length;
        /// a positive value forces every aligned key to exactly this many bytes.
        /// </summary>
        protected int currentKeySize;
        protected int blockSize;
        private IBlockCipherPadding customPadding = new ZeroBytePadding();

        public BaseCipher() 
        { 
        }

        public BaseCipher(CipherBlockMode mode) : this()
        {
            this.mode = mode;

        }

        /// <summary>
        /// Also fills the bit-length table, each entry being eight times its byte length (16 bytes
        /// gives 128 bits).
        /// </summary>
        protected void Init(int[] validKeySizes, int blockSize)
        {
            this.validKeySizes = validKeySizes;
            this.validKeySizesBits = new int[this.validKeySizes.Length];

            for (int c = 0; c < this.validKeySizes.Length; c++)
            {
                this.validKeySizesBits[c] = this.validKeySizes[c] * 8; 
            }

            // Clears any fixed key size, so a subclass must set currentKeySize after calling Init,
            // not before.
            this.currentKeySize = 0;
            this.blockSize = blockSize;
        }

        protected byte[] ZeroIV()
        {
            return new byte[BlockSize];
        }
        internal abstract IBlockCipher ConstructEngine();


        public int KeySize
        {
            get { return currentKeySize; }
        }

        public int BlockSize
        {
            get { return blockSize; }
        }

        /// <summary>
        /// Returns the stored array itself, so changing its elements changes the sizes AlignKey
        /// accepts.
        /// </summary>
        public int[] AcceptedKeySizes()
        {
            return validKeySizes;
        }

        public int[] AcceptedKeySizesInBits()
        {
            return validKeySizesBits;
        }

        public int GetMinKeySize()
        {
            return validKeySizes[0];
        }

        public int GetMaxKeySize()
        {
            return validKeySizes[validKeySizes.Length - 1];
        }

        public CipherPaddingMode Padding
        {
            get { return this.padding; }
            set { this.padding = value; }
        }

        public CipherBlockMode Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        public HashAlgorithms PasswordHashFunction
        {
            get { return this.hash; }
            set { this.hash = value; }
        }

        public IBlockCipherPadding CustomPaddingImplementation
        {
            get { return this.customPadding; }
            set { this.customPadding = value; }
        }
        
        public abstract void EncryptStream(Stream inputStream, Stream encryptedStream, byte[] key);
        public abstract void EncryptStream(Stream inputStream, Stream encryptedStream, byte[] key, byte[] iv);
        
        public abstract void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key);        
        public abstract void DecryptStream(Stream encryptedStream, Stream decryptedStream, byte[] key, byte[] iv);

        public abstract byte[] EncryptBytes(byte[] inputData, byte[] key);
        public abstract byte[] EncryptBytes(byte[] data, byte[] key, byte[] IV);

        public abstract byte[] DecryptBytes(byte[] encryptedData, byte[] key);
        public abstract byte[] DecryptBytes(byte[] encryptedData, byte[] key, byte[] IV);

        /// <summary>
        /// Align a given IV to fit the requirements of the underlying algorithm
        /// </summary>
        /// <param name="iv"></param>
        /// <returns></returns>
        internal byte[] AlignIV(byte[] iv)
        {
            // An IV of the right length is returned as the same array; otherwise a new one is
            // built.
            if (iv.Length == BlockSize)
            {
                return iv;
            }
            byte[] result = new byte[BlockSize];

            // Copies as many bytes as both arrays hold: with a 16-byte block, an 8-byte IV fills
            // the first 8 bytes and leaves 8 zeros, while a 20-byte IV keeps only its first 16.
            Array.Copy(iv, result, result.Length > iv.Length ? iv.Length : result.Length);

            return result;
        }

        /// <summary>
        /// Align a given key to fit the requirements of the encryption algorithm.
        /// </summary>
        /// <param name="key">key to align</param>
        /// <returns></returns>
        internal byte[] AlignKey(byte[] key)
        {
            // With a fixed size set, the key is cut or zero-padded to that size, even when its
            // length is already an accepted size.
            if (this.currentKeySize > 0)
            {
                // For example, a 32-byte SHA-256 digest with currentKeySize 16 keeps its first 16
                // bytes.
                if (key.Length > this.currentKeySize)
                {
                    byte[] result = new byte[this.currentKeySize];
                    Array.Copy(key, result, result.Length);
                    return result;
                }
                else
                {
                    byte[] result = new byte[this.currentKeySize];
                    Array.Copy(key, result, key.Length);
                    for (int c = key.Length; c < result.Length - key.Length; c++)
                    {
                        result[c] = 0;
                    }
                    return result;
                }
            }
            else
            {                
                // Without a fixed size, a key whose length is already accepted is returned
                // unchanged; a 32-byte digest against sizes 16, 24, 32 passes straight through.
                foreach (int length in validKeySizes)
                {
                    if (key.Length == length)
                    {                        
                        return key;
                    }
                }

                // pad the key up to the nearest larger accepted size
                foreach (int size in this.validKeySizes)
                {
                    // The new array starts zeroed, so a 20-byte key against sizes 16, 24, 32
                    // becomes 24 bytes with four trailing zeros.
                    if (key.Length < size)
                    {
                        byte[] result = new byte[size];
                        Array.Copy(key, result, key.Length);

                        for (int c = key.Length; c < result.Length - key.Length; c++)
                        {
                            result[c] = 0;
                        }
                        return result;
                    }
                }

                // truncate the provided key to the largest accepted size
                byte[] a = new byte[this.GetMaxKeySize()];
                // Reached only when the key is longer than every accepted size: a 40-byte key
                // against sizes 16, 24, 32 keeps its first 32 bytes.
                Array.Copy(key, a, a.Length);
                return a;
            }
        }
    }
}
