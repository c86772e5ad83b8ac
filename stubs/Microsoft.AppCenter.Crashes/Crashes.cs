// Stand-in for Microsoft.AppCenter.Crashes' Crashes (not served by any registry here): only the members this app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>
    /// Keeps the errors it is sent once AppCenter.Start has started it (before that they are
    /// dropped, as the SDK drops them). A crash in the last session is reported only when one was
    /// recorded in LastSessionCrashReport before the app asks.
    /// </summary>
    public static class Crashes
    {
        private static readonly object Gate = new object();
        private static readonly List<TrackedError> Errors = new List<TrackedError>();

        /// <summary>
        /// Asked for the files to send with a crash report.
        /// </summary>
        public static Func<ErrorReport, IEnumerable<ErrorAttachmentLog>> GetErrorAttachments { get; set; }

        /// <summary>
        /// The crash recorded for the previous session; null when it ended without one.
        /// </summary>
        public static ErrorReport LastSessionCrashReport { get; set; }

        /// <summary>
        /// Whether the previous session received a low-memory warning.
        /// </summary>
        public static bool ReceivedMemoryWarningInLastSession { get; set; }

        public static IReadOnlyList<TrackedError> TrackedErrors
        {
            get
            {
                lock (Gate)
                {
                    return Errors.ToArray();
                }
            }
        }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            if (!AppCenter.IsStarted(typeof(Crashes)) || exception == null)
            {
                return;
            }

            var copy = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
            var files = (attachments ?? Array.Empty<ErrorAttachmentLog>()).Where(a => a != null).ToArray();

            lock (Gate)
            {
                Errors.Add(new TrackedError(exception, copy, files));
            }
        }

        public static Task<bool> HasCrashedInLastSessionAsync()
        {
            return Task.FromResult(LastSessionCrashReport != null);
        }

        public static Task<ErrorReport> GetLastSessionCrashReportAsync()
        {
            return Task.FromResult(LastSessionCrashReport);
        }

        public static Task<bool> HasReceivedMemoryWarningInLastSessionAsync()
        {
            return Task.FromResult(ReceivedMemoryWarningInLastSession);
        }
    }
}
