/*
 * Exception that carries only a message and can be serialized; the protected constructor lets
 * subclasses rebuild it from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace GalroNex.Pantheon.Core.Common.Exceptions
{
    [Serializable]
    public class CaltetoLockException : Exception
    {
        public CaltetoLockException(string message) : base(message)
        {
        }

        protected CaltetoLockException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
