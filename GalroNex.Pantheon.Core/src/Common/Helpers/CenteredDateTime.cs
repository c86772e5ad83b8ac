// A time picked in the booking pickers, read as the wall-clock time at the centre.
using System;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    public static class CenteredDateTime
    {
        /// <summary>
        /// The pickers open on the centre's local time, so the picked date and time are already the
        /// centre's: they are kept as they are, without the device's time zone. A time zone id
        /// that is known turns a UTC value into the centre's time.
        /// </summary>
        public static DateTime ToOffset(DateTime dateTime, string timeZoneId)
        {
            if (dateTime.Kind == DateTimeKind.Utc && !string.IsNullOrEmpty(timeZoneId)
                && TimeZoneInfo.TryFindSystemTimeZoneById(timeZoneId, out var timeZone))
            {
                return DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(dateTime, timeZone), DateTimeKind.Unspecified);
            }

            return DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified);
        }
    }
}
