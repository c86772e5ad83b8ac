/*
 * Shifts a UTC time by a fixed offset and marks the result Local; any input whose kind is not UTC
 * throws NotSupportedException.
 */
using System;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class TimeZoneExtension
    {
        public static DateTime ConvertToLocalDateTimeWithOffset(
            this DateTime utc,
            TimeSpan offset)
        {
            if (utc.Kind != DateTimeKind.Utc) throw new NotSupportedException("Local time to convert must be in UTC timezone. Use DateTime.UtcNow or DateTime.ToUniversalTime()");
            // For example, 10:00 UTC with a +03:00 offset becomes 13:00 marked Local, whatever the
            // device's own time zone.
            var result = new DateTime(utc.Add(offset).Ticks, DateTimeKind.Local);

            return result;
        }
    }
}
