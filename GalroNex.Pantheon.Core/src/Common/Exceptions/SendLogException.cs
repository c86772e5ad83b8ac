/*
 * Sealed exception that can be serialized and holds only a message; the formatter restores it
 * through the private constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace GalroNex.Pantheon.Core.Common.Exceptions
{
    [Serializable]
    public sealed class SendLogException : Exception
    {
        public SendLogException(string message) : base(message)
        {
        }

        private SendLogException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
