using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Security;

namespace NCiphers.Padding
{
    /// <summary>
    /// Fills the rest of a block with one chosen symbol and counts padding by stripping trailing
    /// copies of that symbol when unpadding.
    /// </summary>
    public class CustomSymbolPadding : IBlockCipherPadding
    {
        private char symbol;

        public CustomSymbolPadding(char c)
        {
            symbol = c;
        }

        /**
         * Return the name of the algorithm the cipher implements
         */
        public string PaddingName
        {
            get { return "CustomCharPadding"; }
        }

        /**
         * Initialize the padding with a <c>SecureRandom</c>
         *
         * @param random a SecureRandom to use if available.
         */
        public void Init(SecureRandom random)
        {
            // nothing required
        }

        /**
         * add the pad bytes to the passed in block, returning the
         * number of bytes added.
         */
        public int AddPadding(byte[] input, int inOff)
        {
            int count = input.Length - inOff;

            while (inOff < input.Length)
            {
                // The char is cast to a byte, so only its low 8 bits are written; symbols above
                // 255 pad with that truncated byte.
                input[inOff] = (byte)symbol;
                inOff++;
            }

            return count;
        }

        /**
         * return the number of pad bytes present in the block.
         */
        public int PadCount(byte[] input)
        {
            int count = input.Length;

            // Data whose own last bytes equal the symbol cannot be told apart from padding, so
            // those bytes are counted and removed as well; a block made wholly of the symbol gives
            // a count equal to its length.
            while (count > 0 && input[count - 1] == (byte)symbol)
                count--;

            return input.Length - count;
        }
    }
}
