using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;

namespace NCiphers.Util
{
    /// <summary>
    /// Cipher feedback with a feedback of one bit: each bit of a block is XORed with the top bit
    /// of the encrypted shift register, and the cipher text bit is shifted into the register.
    /// </summary>
    internal class Cfb1BlockCipher : IBlockCipher
    {
        private readonly IBlockCipher cipher;
        private readonly int blockSize;
        private readonly byte[] IV;
        private readonly byte[] register;
        private readonly byte[] output;
        private bool encrypting;

        /// <param name="bitBlockSize">the size of the blocks this mode processes, in bits</param>
        public Cfb1BlockCipher(IBlockCipher cipher, int bitBlockSize)
        {
            this.cipher = cipher;
            // GetBlockSize reports this, not the cipher's size; bits past a whole byte are
            // dropped, so 12 gives one byte.
            this.blockSize = bitBlockSize / 8;
            this.IV = new byte[cipher.GetBlockSize()];
            this.register = new byte[cipher.GetBlockSize()];
            this.output = new byte[cipher.GetBlockSize()];
        }

        public string AlgorithmName
        {
            get { return cipher.AlgorithmName + "/CFB1"; }
        }

        public bool IsPartialBlockOkay
        {
            get { return true; }
        }

        public void Init(bool forEncryption, ICipherParameters parameters)
        {
            this.encrypting = forEncryption;
            ParametersWithIV ivParam = parameters as ParametersWithIV;
            if (ivParam != null)
            {
                byte[] iv = ivParam.GetIV();
                Array.Clear(IV, 0, IV.Length);
                // A short IV is right-aligned behind zero bytes; a long one keeps only its first
                // bytes.
                Array.Copy(iv, 0, IV, Math.Max(0, IV.Length - iv.Length), Math.Min(iv.Length, IV.Length));
                parameters = ivParam.Parameters;
            }
            // Reset loads the register from IV, so it has to follow the copy.
            Reset();
            if (parameters != null)
            {
                // The cipher encrypts in both directions, since it only makes the keystream. Null
                // parameters keep the earlier key.
                cipher.Init(true, parameters);
            }
        }

        public int GetBlockSize()
        {
            return blockSize;
        }

        public int ProcessBlock(byte[] input, int inOff, byte[] outBuf, int outOff)
        {
            if (inOff + blockSize > input.Length)
                throw new DataLengthException("input buffer too short");
            if (outOff + blockSize > outBuf.Length)
                throw new DataLengthException("output buffer too short");

            for (int n = 0; n < blockSize; n++)
            {
                int inByte = input[inOff + n];
                int outByte = 0;
                for (int bit = 7; bit >= 0; bit--)
                {
                    // One cipher call per bit, so a block of n bytes costs 8n encryptions.
                    cipher.ProcessBlock(register, 0, output, 0);
                    int inBit = (inByte >> bit) & 1;
                    int outBit = inBit ^ (output[0] >> 7);
                    outByte |= outBit << bit;
                    // The register always takes the cipher text bit: the output when encrypting,
                    // the input when decrypting.
                    ShiftIn(encrypting ? outBit : inBit);
                }
                outBuf[outOff + n] = (byte)outByte;
            }
            return blockSize;
        }

        /// <summary>
        /// Shifts the register left one bit across byte boundaries, dropping its top bit and
        /// putting bit in the lowest.
        /// </summary>
        private void ShiftIn(int bit)
        {
            for (int n = 0; n < register.Length - 1; n++)
            {
                register[n] = (byte)((register[n] << 1) | (register[n + 1] >> 7));
            }
            register[register.Length - 1] = (byte)((register[register.Length - 1] << 1) | bit);
        }

        public void Reset()
        {
            Array.Copy(IV, register, IV.Length);
            cipher.Reset();
        }
    }
}
