/*
 * Contract for a symmetric cipher that reports its allowed key sizes and encrypts byte arrays or
 * whole files. Each operation takes either a raw key or a password, and may also take an explicit
 * IV.
 */
using System;
using System.IO;

namespace NCiphers.Ciphers
{
    public interface ICipher
    {
		int GetMinKeySize();

		int GetMaxKeySize();

		byte[] EncryptBytes(byte[] data, byte[] key);
        byte[] EncryptBytes(byte[] data, byte[] key, byte[] IV);

        byte[] EncryptBytes(byte[] data, string password);
        byte[] EncryptBytes(byte[] data, string password, byte[] IV);

        void EncryptFile(FileInfo file, FileInfo toFile, byte[] key);
        void EncryptFile(FileInfo file, FileInfo toFile, byte[] key, byte[] IV);

        void EncryptFile(FileInfo file, FileInfo toFile, String password);
        void EncryptFile(FileInfo file, FileInfo toFile, String password, byte[] IV);
    }
}
