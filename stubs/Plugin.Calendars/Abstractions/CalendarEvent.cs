// Stand-in for Plugin.Calendars' CalendarEvent (not served by any registry here): only the members this app calls.
using System;
using System.Collections.Generic;

namespace Plugin.Calendars.Abstractions
{
    public class CalendarEvent
    {
        /// <summary>
        /// The phone's id of the event, set when it is first added.
        /// </summary>
        public string ExternalID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Location { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public IList<CalendarEventReminder> Reminders { get; set; }
    }
}
