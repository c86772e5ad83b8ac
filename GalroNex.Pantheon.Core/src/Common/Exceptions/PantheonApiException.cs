/*
 * Exception that can be serialized and carries only a message; it adds no fields, and it stays
 * open for subclassing.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace GalroNex.Pantheon.Core.Common.Exceptions
{
    [Serializable]
    public class PantheonApiException : Exception
    {
        public PantheonApiException(string message) : base(message)
        {
        }

        protected PantheonApiException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Nothing is written beyond what Exception already stores; the attribute demands
        /// serialization-formatter permission from callers.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
