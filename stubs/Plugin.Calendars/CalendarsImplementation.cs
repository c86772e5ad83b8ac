// Stand-in for Plugin.Calendars' platform implementation (not served by any registry here): the phone's calendar, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Calendars.Abstractions;

namespace Plugin.Calendars
{
    /// <summary>
    /// One editable default calendar whose events are kept in memory. Callers get copies, as they
    /// would get fresh objects from the phone's calendar store.
    /// </summary>
    public class CalendarsImplementation : ICalendars
    {
        private const string DefaultCalendarId = "1";

        private readonly object _gate = new object();
        private readonly List<CalendarEvent> _events = new List<CalendarEvent>();
        private int _lastEventId;

        /// <summary>
        /// The events in the default calendar, in the order they were first added.
        /// </summary>
        public IReadOnlyList<CalendarEvent> Events
        {
            get
            {
                lock (_gate)
                {
                    return _events.Select(Copy).ToArray();
                }
            }
        }

        public Task<IList<Calendar>> GetCalendarsAsync()
        {
            IList<Calendar> calendars = new List<Calendar>
            {
                new Calendar
                {
                    ExternalID = DefaultCalendarId,
                    Name = "Calendar",
                    CanEditCalendar = true,
                    CanEditEvents = true
                }
            };

            return Task.FromResult(calendars);
        }

        /// <summary>
        /// Adds the event, or replaces the stored one with the same ExternalID; a new event gets
        /// its ExternalID here.
        /// </summary>
        public Task AddOrUpdateEventAsync(Calendar calendar, CalendarEvent calendarEvent)
        {
            if (calendar == null)
            {
                throw new ArgumentNullException(nameof(calendar));
            }

            if (calendarEvent == null)
            {
                throw new ArgumentNullException(nameof(calendarEvent));
            }

            if (calendar.ExternalID != DefaultCalendarId)
            {
                throw new ArgumentException("Specified calendar not found on device.", nameof(calendar));
            }

            if (calendarEvent.End < calendarEvent.Start)
            {
                throw new ArgumentException("The event ends before it starts.", nameof(calendarEvent));
            }

            lock (_gate)
            {
                if (string.IsNullOrEmpty(calendarEvent.ExternalID))
                {
                    calendarEvent.ExternalID = (++_lastEventId).ToString();
                    _events.Add(Copy(calendarEvent));
                }
                else
                {
                    var index = _events.FindIndex(e => e.ExternalID == calendarEvent.ExternalID);

                    if (index < 0)
                    {
                        throw new ArgumentException("Specified event not found on device.", nameof(calendarEvent));
                    }

                    _events[index] = Copy(calendarEvent);
                }
            }

            return Task.CompletedTask;
        }

        private static CalendarEvent Copy(CalendarEvent calendarEvent)
        {
            return new CalendarEvent
            {
                ExternalID = calendarEvent.ExternalID,
                Name = calendarEvent.Name,
                Description = calendarEvent.Description,
                Location = calendarEvent.Location,
                Start = calendarEvent.Start,
                End = calendarEvent.End,
                Reminders = calendarEvent.Reminders?
                    .Select(r => new CalendarEventReminder { TimeBefore = r.TimeBefore, Method = r.Method })
                    .ToList()
            };
        }
    }
}
