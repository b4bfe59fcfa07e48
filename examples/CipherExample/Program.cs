using System;
using NCiphers.Ciphers;
using NCiphers.Hashing;

namespace CipherExample
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "Lecture 1: Introduction";
            var aes = new AES();
            // DecryptString needs the same password as EncryptString to give the text back.
            string encrypted = aes.EncryptString(text, "a password");
            Console.WriteLine("AES/CBC (Base64): " + encrypted);
            Console.WriteLine("Decrypted:        " + aes.DecryptString(encrypted, "a password"));
            Console.WriteLine("SHA-256:          " + HashTools.Sha256Hex(text));
            Console.WriteLine("CRC32:            " + HashTools.CRC32Hex(text));
        }
    }
}
