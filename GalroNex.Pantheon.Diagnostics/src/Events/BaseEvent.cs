/*
 * Base type for telemetry events: a settable name plus a string-to-string property bag that starts
 * empty, so derived events can write keys without a null check.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Diagnostics.Events
{
    public abstract class BaseEvent : ITelemetryEvent
    {
        protected BaseEvent()
        {
            Properties = new Dictionary<string, string>();
        }

        public string Name { get; set; }
        public virtual Dictionary<string, string> Properties { get; set; }
    }
}
