using System;
using Org.BouncyCastle.Crypto;

namespace NCiphers.Exceptions
{
    /**
     * This exception is thrown whenever we find something we don't expect in a
     * message.
     */
    public class CipherException : InvalidCipherTextException
    {
        /**
         * create an CipherException with the given message.
         *
         * @param message the message to be carried with the exception.
         */
        public CipherException(string message) : base(message)
        {
        }

        /**
         * create an CipherException with the given message and exception.
         *
         * @param message the message to be carried with the exception.
         * @param inner the inner exception
         */
        public CipherException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
