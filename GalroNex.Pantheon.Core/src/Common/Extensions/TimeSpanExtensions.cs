using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common.Schedule;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class TimeSpanExtensions
    {
        public static BookingTimeRange ToBookingTimeRange(this TimeSpan desiredStartTime,
            IEnumerable<BookingTimeRange> ranges, TimeSpan endOfTheDay, TimeSpan defaultBookingTime, DateTime date)
        {
            // Let ad-hoc passes, we can show user standard order flow
            if (ranges.IsNullOrEmpty()) return null;
            
            // 1. Convert timings list to collection
            // 2. Sort them correctly
            // 3. Search for a nearest possible time range
            var sortedItems = ranges.Select(s => s.BeginningDateTime.TimeOfDay).OrderBy(s => s.Ticks).ToList();
            // If desiredStartTime is not one of the range start times, IndexOf gives -1, and the
            // gap is then measured to the first range starting after it.
            var desiredTimeIndex = sortedItems.IndexOf(desiredStartTime);
            var availableTimeLeft = TimeSpan.Zero;
            var nextItemIndex = desiredTimeIndex >= 0 ? desiredTimeIndex + 1 : sortedItems.FindIndex(s => s > desiredStartTime);
            if (nextItemIndex < 0) nextItemIndex = sortedItems.Count;

            if (nextItemIndex != sortedItems.Count)
            {
                // Next ad-hoc pass exists
                var nextAvailableTime = sortedItems[nextItemIndex];
                availableTimeLeft = nextAvailableTime - desiredStartTime;
            }
            
            // The last range is measured against the end of the day instead of against a following
            // range.
            if (nextItemIndex == sortedItems.Count)
            {
                // This is the last ad-hoc pass for a day
                availableTimeLeft = endOfTheDay - desiredStartTime;
            }

            // To pass, we should have 30 minutes free from at least one side and the time range for a pass should be withing the day range
            if (availableTimeLeft.TotalMinutes >= 30 && desiredStartTime.Add(defaultBookingTime) <= endOfTheDay)
            {
                return new BookingTimeRange
                {
                    BeginningDateTime = date.Add(desiredStartTime),
                    Takes = defaultBookingTime,
                    IsUserSelected = true
                };
            }

            return null;
        }
    }
}
