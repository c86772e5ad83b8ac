/*
 * Sealed exception that can be serialized and carries only a message; the private constructor is
 * the one the formatter uses to restore it.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace GalroNex.Pantheon.Core.Common.Exceptions
{
    [Serializable]
    public sealed class NotSupportedViewException : Exception
    {
        public NotSupportedViewException(string message) : base(message)
        {
        }

        private NotSupportedViewException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
