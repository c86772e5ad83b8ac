// Stand-in for Plugin.Calendars' CalendarReminderMethod (not served by any registry here): only the members this app calls.
namespace Plugin.Calendars.Abstractions
{
    public enum CalendarReminderMethod
    {
        Default,
        Alert
    }
}
