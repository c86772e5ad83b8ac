namespace GalroNex.Pantheon.Diagnostics.Monitoring.Constants
{
    /// <summary>
    /// The event and property names an error is reported under.
    /// </summary>
    public static class TelemetryEventsKey
    {
        public const string ExceptionKey = nameof(ExceptionKey);
        public const string StackTraceKey = nameof(StackTraceKey);
        public const string TraceMessageKey = nameof(TraceMessageKey);
        public const string ExceptionTypeKey = nameof(ExceptionTypeKey);
    }
}
