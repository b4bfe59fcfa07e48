using System;
using Org.BouncyCastle.Crypto;

namespace NCiphers.Exceptions
{
    /**
     * this exception is thrown if we are unable to asemble a data block.
     */
    public class DataException : DataLengthException
    {
        /**
         * create a DataException with the given message.
         *
         * @param message the message to be carried with the exception.
         */
        public DataException(string message) : base(message)
        {
        }

        /**
         * create an DataException with the given message and exception.
         *
         * @param message the message to be carried with the exception.
         * @param inner the inner exception
         */
        public DataException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
