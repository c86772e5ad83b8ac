/*
 * A crash telemetry event whose typed properties keep no fields of their own. Each getter and
 * setter reads or writes a string entry in the inherited Properties dictionary, keyed by the
 * property's own name. Whatever sends the event therefore sees every value already flattened to
 * strings, and setting a property on the dictionary directly is read back through the typed
 * getter.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Diagnostics.Events
{
    public sealed class CrashEvent : BaseEvent
    {
        public CrashEvent()
        {
            Name = "Crash";
            // Replaces the dictionary the base constructor created, so the event always starts
            // with no entries.
            Properties = new Dictionary<string, string>();
        }

        public string DeviceModel
        {
            // A missing key yields null rather than throwing.
            get => Properties.TryGetValue(nameof(DeviceModel), out string value)
                ? value
                : default(string);
            set => Properties[nameof(DeviceModel)] = value;
        }

        public bool HadMemoryWarning
        {
            // Reads back the "True"/"False" text written by bool.ToString; a missing key gives
            // false.
            get => Properties.TryGetValue(nameof(HadMemoryWarning), out string value)
                ? Convert.ToBoolean(value)
                : default(bool);
            set => Properties[nameof(HadMemoryWarning)] = value.ToString();
        }

        public DateTimeOffset? DateTimeOccurred
        {
            // Parsing expects the text produced by DateTimeOffset.ToString under the current
            // culture, the same call the setter uses.
            get => Properties.TryGetValue(nameof(DateTimeOccurred), out string value)
                ? DateTimeOffset.Parse(value)
                : default(DateTimeOffset?);
            set
            {
                // Assigning null does nothing, so an earlier timestamp stays in the dictionary.
                if (value != null) Properties[nameof(DateTimeOccurred)] = value.Value.ToString();
            }
        }

        public DateTimeOffset? DateTimeSessionStarted
        {
            get => Properties.TryGetValue(nameof(DateTimeSessionStarted), out string value)
                ? DateTimeOffset.Parse(value)
                : default(DateTimeOffset?);
            set
            {
                if (value != null) Properties[nameof(DateTimeSessionStarted)] = value.Value.ToString();
            }
        }

        public string StackTrace
        {
            get => Properties.TryGetValue(nameof(StackTrace), out string value)
                ? value
                : default(string);
            set => Properties[nameof(StackTrace)] = value;
        }
    }
}
