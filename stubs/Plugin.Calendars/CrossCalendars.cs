// Stand-in for Plugin.Calendars' CrossCalendars (not served by any registry here): only the members this app calls.
using System;
using Plugin.Calendars.Abstractions;

namespace Plugin.Calendars
{
    /// <summary>
    /// The phone's calendars, one instance for the whole app.
    /// </summary>
    public static class CrossCalendars
    {
        private static readonly Lazy<ICalendars> Implementation = new Lazy<ICalendars>(() => new CalendarsImplementation());

        public static ICalendars Current => Implementation.Value;
    }
}
