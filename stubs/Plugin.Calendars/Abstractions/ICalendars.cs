// Stand-in for Plugin.Calendars' ICalendars (not served by any registry here): only the members this app calls.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.Calendars.Abstractions
{
    public interface ICalendars
    {
        Task<IList<Calendar>> GetCalendarsAsync();

        Task AddOrUpdateEventAsync(Calendar calendar, CalendarEvent calendarEvent);
    }
}
