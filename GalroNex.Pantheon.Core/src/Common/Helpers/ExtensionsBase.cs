// Time range helpers of the booking page's time picker: the plain slot list and the texts of times and ranges.
using System;
using System.Collections.Generic;
using System.Globalization;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Workspace;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    public static class ExtensionsBase
    {
        /// <summary>
        /// One-hour slots without discount, every half hour from the next half hour at the centre
        /// (its time zone id; the device's time when unknown) to the end of the day.
        /// </summary>
        public static List<TimeSlotDiscount> GetTimePickerRange(DateTime now, string timeZoneId)
        {
            var localNow = !string.IsNullOrEmpty(timeZoneId) && TimeZoneInfo.TryFindSystemTimeZoneById(timeZoneId, out var timeZone)
                ? TimeZoneInfo.ConvertTime(now, timeZone)
                : now;

            var slots = new List<TimeSlotDiscount>();
            var from = DateExtensions.RoundUp(localNow, TimeSpan.FromMinutes(30)) - localNow.Date; // from today's midnight: a start on the next day leaves no slot
            for (var to = from + TimeSpan.FromHours(1); to <= TimeSpan.FromDays(1); from += TimeSpan.FromMinutes(30), to += TimeSpan.FromMinutes(30))
            {
                slots.Add(new TimeSlotDiscount
                {
                    DiscountAppliedFrom = from,
                    DiscountAppliedTo = to,
                    DiscountType = PriceModifierType.Unknown,
                    DiscountTimeRangeLabel = GetFormattedTimeRange(from, to)
                });
            }

            return slots;
        }

        /// <summary>
        /// "09:00 - 10:00" in the current culture's 12 or 24 hour style.
        /// </summary>
        public static string GetFormattedTimeRange(TimeSpan from, TimeSpan to) =>
            DateTime.Today.Add(from).ToTimeRangeFormat(DateTime.Today.Add(to), CultureInfo.CurrentUICulture);

        /// <summary>
        /// The time of day in the current culture's short time style.
        /// </summary>
        public static string ReturnFromattedDate(DateTime dateTime) =>
            dateTime.ToShortTimeFormat(CultureInfo.CurrentUICulture);
    }
}
