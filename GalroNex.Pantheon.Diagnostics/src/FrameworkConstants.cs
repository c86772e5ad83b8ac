namespace GalroNex.Pantheon.Diagnostics
{
    /// <summary>
    /// The log file attached to crash reports: the file the logger writes and its content type.
    /// </summary>
    public static class FrameworkConstants
    {
        public const string LogFileName = "mobile-logs.log";

        public const string LogMimeType = "text/plain";
    }
}
