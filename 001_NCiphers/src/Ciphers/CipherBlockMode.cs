/*
 * Block cipher modes of operation that BaseLib.InitCipher maps to BouncyCastle wrappers.
 */
namespace NCiphers.Ciphers
{
    public enum CipherBlockMode { ECB, CBC, CFB, CFB1, CTR, CTS, OFB, OPENPGPCFB, SIC, GOFB }
}
