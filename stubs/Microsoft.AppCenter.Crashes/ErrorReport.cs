// Stand-in for Microsoft.AppCenter.Crashes' ErrorReport (not served by any registry here): only the members this app calls.
using System;

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>
    /// What is known of a crash: when the app started and failed, on which device, and where.
    /// </summary>
    public class ErrorReport
    {
        public string Id { get; set; }

        public DateTimeOffset AppStartTime { get; set; }

        public DateTimeOffset AppErrorTime { get; set; }

        public Device Device { get; set; }

        public string StackTrace { get; set; }
    }
}
