/*
 * Adds a Plugin.Calendars CalendarEvent and returns a bool result.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using Plugin.Calendars.Abstractions;
    using System.Threading.Tasks;

    public interface ICalendarService
    {
        Task<bool> AddEvent(CalendarEvent calendarEvent);
    }
}
