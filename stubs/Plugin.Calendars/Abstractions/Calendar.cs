// Stand-in for Plugin.Calendars' Calendar (not served by any registry here): only the members this app calls.
namespace Plugin.Calendars.Abstractions
{
    public class Calendar
    {
        /// <summary>
        /// The phone's id of the calendar.
        /// </summary>
        public string ExternalID { get; set; }

        public string Name { get; set; }

        public bool CanEditCalendar { get; set; }

        public bool CanEditEvents { get; set; }
    }
}
