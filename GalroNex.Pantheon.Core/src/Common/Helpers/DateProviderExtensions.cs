// The current time at a centre, from the date provider and the centre's time zone id (or its UTC offset in hours).
using System;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    public static class DateProviderExtensions
    {
        public static DateTime GetNow(this IDateProvider dateProvider) => dateProvider.Now;

        /// <summary>
        /// An unknown or empty time zone id falls back to the device's own time.
        /// </summary>
        public static DateTime GetLocalNow(this IDateProvider dateProvider, string timeZoneId)
        {
            var now = dateProvider.Now;
            if (string.IsNullOrEmpty(timeZoneId) || !TimeZoneInfo.TryFindSystemTimeZoneById(timeZoneId, out var timeZone))
            {
                return now;
            }

            return TimeZoneInfo.ConvertTime(now, timeZone);
        }

        /// <summary>
        /// The time zone id wins; without it the offset in hours is applied to UTC.
        /// </summary>
        public static DateTimeOffset GetLocalNow(this IDateProvider dateProvider, double? hoursToAdd, string timeZoneId)
        {
            if (!string.IsNullOrEmpty(timeZoneId) && TimeZoneInfo.TryFindSystemTimeZoneById(timeZoneId, out var timeZone))
            {
                return TimeZoneInfo.ConvertTime(new DateTimeOffset(dateProvider.Now), timeZone);
            }

            var offset = TimeSpan.FromHours(hoursToAdd ?? 0d);
            return new DateTimeOffset(dateProvider.Now.ToUniversalTime().Add(offset).Ticks, offset);
        }

        /// <summary>
        /// Today's date at the centre with the given time of day.
        /// </summary>
        public static DateTime GetLocalDateWithFormattedTimeAsDateTime(this IDateProvider dateProvider, TimeSpan timeOfDay, string timeZoneId) =>
            dateProvider.GetLocalNow(timeZoneId).Date + timeOfDay;
    }
}
