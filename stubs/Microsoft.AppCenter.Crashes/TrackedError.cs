// Stand-in for Microsoft.AppCenter.Crashes (not served by any registry here): an error as the service received it.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public sealed class TrackedError
    {
        public TrackedError(Exception exception, IReadOnlyDictionary<string, string> properties, IReadOnlyList<ErrorAttachmentLog> attachments)
        {
            Exception = exception;
            Properties = properties;
            Attachments = attachments;
        }

        public Exception Exception { get; }

        public IReadOnlyDictionary<string, string> Properties { get; }

        public IReadOnlyList<ErrorAttachmentLog> Attachments { get; }
    }
}
