/*
 * Turns a cipher object's mode and padding settings into a ready BouncyCastle buffered cipher, and
 * adds small helpers. InitCipher gets the bare engine from the cipher, chooses a padder from the
 * padding mode, wraps the engine in the chosen block mode, and then picks the outer wrapper:
 * ciphertext stealing, padded, or plain buffered. The static constructor runs once before any
 * member is used and allocates a shared 16-byte all-zero array. DSBytePadding implements the same
 * padding interface that the padded wrapper accepts.
 */
using System;
using System.Text;

using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;

namespace NCiphers.Util
{
    internal class BaseLib
    {
        #region static members
        private static bool nagged;

        /// <summary>
        /// Sixteen zero bytes, sized for ciphers with a 128-bit block.
        /// </summary>
        public static byte[] Zero_IV_16;  

        static BaseLib()
        {
            nagged = false;
            Zero_IV_16 = new Byte[16];
            
            ShowNagDialog();
        }

        private static void ShowNagDialog()
        {
            return;
        }
              
        /// <summary>
        /// The returned cipher is not yet initialised with a key or IV; forEncrypting is not read
        /// here.
        /// </summary>
        internal static IBufferedCipher InitCipher(Ciphers.BaseCipher cipher, bool forEncrypting)
        {
            IBlockCipher engine = cipher.ConstructEngine();              
            
            #region take cipher settings
            Ciphers.CipherBlockMode mode = cipher.Mode;
            Ciphers.CipherPaddingMode paddingMode = cipher.Padding;
            IBlockCipherPadding customPadding = cipher.CustomPaddingImplementation;
            #endregion

            // No padding as default
            bool isCipherTextStealing = false;
            bool paddingRequired = false;
            #region take padder instance
            IBlockCipherPadding padder = null;
            switch (paddingMode)
            {
                // No padder is created, which leads to the plain BufferedBlockCipher at the end,
                // so the input must fill whole blocks unless the mode allows partial blocks.
                case Ciphers.CipherPaddingMode.NoPadding:
                    paddingRequired = false;
                    break;

                case Ciphers.CipherPaddingMode.ISO10126:
                    padder = new ISO10126d2Padding();
                    break;

                case Ciphers.CipherPaddingMode.ISO7816:
                // Both names use ISO 7816-4 padding, which writes 0x80 followed by zero bytes.
                case Ciphers.CipherPaddingMode.ISO9797:
                    padder = new ISO7816d4Padding();
                    break;

                case Ciphers.CipherPaddingMode.Pkcs5:
                // Pkcs5 shares the PKCS#7 padder, which also handles blocks larger than 8 bytes.
                case Ciphers.CipherPaddingMode.Pkcs7:
                    padder = new Pkcs7Padding();
                    break;

                case Ciphers.CipherPaddingMode.Tbc:
                    padder = new TbcPadding();
                    break;

                case Ciphers.CipherPaddingMode.ANSIX923:
                    padder = new X923Padding();
                    break;

                case Ciphers.CipherPaddingMode.Zeros:
                    padder = new ZeroBytePadding();
                    break;

                case Ciphers.CipherPaddingMode.CustomPadding:
                    // If no custom padder was supplied this is null, and the method then returns
                    // an unpadded cipher.
                    padder = customPadding;
                    break;

                default:
                    // The exception names the unknown value in its message.
                    throw new System.Security.SecurityException("unknown padding " + paddingMode.ToString());
            } 
            #endregion
                  
            #region wrap it if it is not ECB
            // Every mode case wraps the engine and then jumps to the ECB case just to leave the
            // switch; ECB keeps the bare engine.
            switch (mode)
            {
                case Ciphers.CipherBlockMode.CBC:
                    engine = new CbcBlockCipher(engine);
                    goto case Ciphers.CipherBlockMode.ECB;

                case Ciphers.CipherBlockMode.CFB:
                    // The feedback width in bits is read from the engine before it is wrapped; for
                    // a 16-byte block it is 128.
                    engine = new CfbBlockCipher(engine, 8 * engine.GetBlockSize());
                    goto case Ciphers.CipherBlockMode.ECB;

                case Ciphers.CipherBlockMode.CFB1:
                    engine = new Cfb1BlockCipher(engine, 8 * engine.GetBlockSize());
                    goto case Ciphers.CipherBlockMode.ECB;

                case Ciphers.CipherBlockMode.CTR:
                    // CTR uses the same counter wrapper as SIC, but without SIC's block-size
                    // check.
                    engine = new SicBlockCipher(engine);
                    goto case Ciphers.CipherBlockMode.ECB;

                case Ciphers.CipherBlockMode.CTS:
                    // CTS records the flag here and uses CBC underneath; the CTS wrapper is added
                    // after the switch.
                    isCipherTextStealing = true;
                    engine = new CbcBlockCipher(engine);
                    goto case Ciphers.CipherBlockMode.ECB;

                case Ciphers.CipherBlockMode.GOFB:
                    engine = new GOfbBlockCipher(engine);
                    goto case Ciphers.CipherBlockMode.ECB;

                case Ciphers.CipherBlockMode.OFB:
                    engine = new OfbBlockCipher(engine, 8 * engine.GetBlockSize());
                    goto case Ciphers.CipherBlockMode.ECB;

                case Ciphers.CipherBlockMode.OPENPGPCFB:
                    engine = new OpenPgpCfbBlockCipher(engine);
                    goto case Ciphers.CipherBlockMode.ECB;

                case Ciphers.CipherBlockMode.SIC:
                    // For example, an engine with an 8-byte block is rejected here with an
                    // ArgumentException, before any wrapping.
                    if (engine.GetBlockSize() < 16)
                        throw new ArgumentException("Warning: SIC-Mode can become a twotime-pad if the blocksize of the cipher is too small. Use a cipher with a block size of at least 128 bits (e.g. AES)");
                    engine = new SicBlockCipher(engine);
                    goto case Ciphers.CipherBlockMode.ECB;

                case Ciphers.CipherBlockMode.ECB:
                    // Fall through
                    break;

                default:
                    throw new System.Security.SecurityException("Block mode " + mode.ToString() + " not recognised.");
            } 
            #endregion

            // CTS is checked before the padder, so any padding mode chosen above is ignored in CTS
            // mode.
            if (isCipherTextStealing)
            {
                // CTS must be used with a padding of NoPadding (Splitted for logical reasons)
                return new CtsBlockCipher(engine);
            }
            else if (padder != null)
            {
                // There is a Padding
                return new PaddedBufferedBlockCipher(engine, padder);
            }
            else
            {
                // No Padding
                if (paddingRequired && !engine.IsPartialBlockOkay)
                {
                    // This overload uses the wrapper's default padder.
                    return new PaddedBufferedBlockCipher(engine);
                }
                else
                {
                    // Fall through: No Padding
                    return new BufferedBlockCipher(engine);
                }
            }
        }

        /// <summary>
        /// Decodes the whole array as UTF-8.
        /// </summary>
        internal static string UTF8GetString(byte[] bytes)
        {
            return UTF8Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }   
                
        #endregion
    }

    /// <summary>
    /// A padder that adds #-bytes as padding. 
    /// </summary>
    internal class DSBytePadding : IBlockCipherPadding
    {
        /// <summary>
        /// The name reported for this padder.
        /// </summary>
        public string PaddingName
        {
            get { return "DSBytePadding"; }
        }

        /// <summary>
        /// Initialise the padder.
        /// </summary>
        /// <remarks>Init is not usually needed.</remarks>
        /// <param name="random">A random source</param>
        public void Init(Org.BouncyCastle.Security.SecureRandom random)
        {
        }

        /// <summary>
        /// Add the pad bytes to the passed in block, returning the
        /// number of bytes added.
        /// </summary>
        public int AddPadding(byte[] input, int inOff)
        {
            // For example, with an 8-byte block and inOff 5, bytes 5 to 7 become '#' and 3 is
            // returned.
            int toPad = input.Length - inOff;

            while (inOff < input.Length)
            {
                input[inOff] = (Byte)'#';
                inOff++;
            }
            return toPad;
        }

        /// <summary>
        /// Return the number of pad bytes present in the block.
        /// </summary>
        public int PadCount(byte[] input)
        {
            int pos = input.Length;

            // Scans back from the end until it reaches a byte that is not '#'.
            while (--pos >= 0)
            {
                if (input[pos] != (Byte)'#')
                {
                    break;
                }
            }

            // For A B # #, the scan stops at index 1 and the method returns 4 - 2 = 2; for a block
            // made only of '#', it returns the full length.
            return input.Length - (pos + 1);
        }
    }
}
