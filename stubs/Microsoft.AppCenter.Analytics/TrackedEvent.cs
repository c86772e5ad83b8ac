// Stand-in for Microsoft.AppCenter.Analytics (not served by any registry here): an event as the service received it.
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    public sealed class TrackedEvent
    {
        public TrackedEvent(string name, IReadOnlyDictionary<string, string> properties)
        {
            Name = name;
            Properties = properties;
        }

        public string Name { get; }

        public IReadOnlyDictionary<string, string> Properties { get; }
    }
}
