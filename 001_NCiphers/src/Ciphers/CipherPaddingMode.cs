/*
 * Padding schemes that BaseLib.InitCipher maps to BouncyCastle padders or a custom one.
 */
namespace NCiphers.Ciphers
{
    public enum CipherPaddingMode { NoPadding, Pkcs5, Pkcs7, ISO10126, ISO7816, ISO9797, Tbc, ANSIX923, Zeros, CustomPadding }
}
