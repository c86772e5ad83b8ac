// Stand-in for Plugin.Calendars' CalendarEventReminder (not served by any registry here): only the members this app calls.
using System;

namespace Plugin.Calendars.Abstractions
{
    public class CalendarEventReminder
    {
        public TimeSpan TimeBefore { get; set; }

        public CalendarReminderMethod Method { get; set; }
    }
}
