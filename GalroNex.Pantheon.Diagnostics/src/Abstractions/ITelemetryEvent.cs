/*
 * A named event whose properties are string keys mapped to string values.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Diagnostics.Abstractions
{
    public interface ITelemetryEvent
    {
        string Name { get; }

        Dictionary<string, string> Properties { get; }
    }
}
