/*
 * Adds an event to the first device calendar that allows editing. It reports success as a bool and
 * routes any exception to the injected handler instead of throwing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Plugin.Calendars.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class CalendarService : ICalendarService
    {
        private readonly ICalendars _calendars;
        private readonly IExceptionHandler _exceptionHandler;

        public CalendarService(ICalendars calendars, IExceptionHandler exceptionHandler)
        {
            _calendars = calendars;
            _exceptionHandler = exceptionHandler;
        }

        public async Task<bool> AddEvent(CalendarEvent calendarEvent)
        {
            try
            {
                var calendarCollection = await _calendars.GetCalendarsAsync();

                // Takes the first editable calendar in the order the plugin returns them; a null
                // collection, or one with no editable calendar, gives false below.
                var defaultCalendar = calendarCollection?.FirstOrDefault(c => c.CanEditEvents);

                if (defaultCalendar == null)
                {
                    return false;
                }

                await _calendars.AddOrUpdateEventAsync(defaultCalendar, calendarEvent);
            }
            catch (Exception e)
            {
                _exceptionHandler.HandleException(e);

                return false;
            }

            // True only when AddOrUpdateEventAsync completed without throwing.
            return true;
        }
    }
}
