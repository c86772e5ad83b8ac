// Stand-in for Microsoft.AppCenter.Analytics' Analytics (not served by any registry here): only the members this app calls.
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>
    /// Keeps the events it is sent once AppCenter.Start has started it; before that they are
    /// dropped, as the SDK drops them.
    /// </summary>
    public static class Analytics
    {
        private static readonly object Gate = new object();
        private static readonly List<TrackedEvent> Events = new List<TrackedEvent>();

        public static IReadOnlyList<TrackedEvent> TrackedEvents
        {
            get
            {
                lock (Gate)
                {
                    return Events.ToArray();
                }
            }
        }

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (!AppCenter.IsStarted(typeof(Analytics)) || string.IsNullOrEmpty(name))
            {
                return;
            }

            var copy = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);

            lock (Gate)
            {
                Events.Add(new TrackedEvent(name, copy));
            }
        }
    }
}
