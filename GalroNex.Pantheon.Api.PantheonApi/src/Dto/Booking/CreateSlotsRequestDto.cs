/*
 * Flattens a recurring slot pattern into one object: recurrence and range kinds as strings, daily,
 * weekly and monthly settings side by side, and seven weekday flags. Every field is a plain value,
 * so unset ints read as 0, unset flags as false and unset dates as DateTime.MinValue.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class CreateSlotsRequestDto
    {
        public string RecurrenceType { get; set; }

        public string DailyType { get; set; }

        public int DailyFrequency { get; set; }

        public string RangeType { get; set; }

        public int RangeMaxOccurrences { get; set; }

        public DateTime RangeDateStart { get; set; }

        public DateTime RangeDateEnd { get; set; }

        public int WeeklyFrequency { get; set; }

        public bool WeekdayMonday { get; set; }

        public bool WeekdayTuesday { get; set; }

        public bool WeekdayWednesday { get; set; }

        public bool WeekdayThursday { get; set; }

        public bool WeekdayFriday { get; set; }

        public bool WeekdaySaturday { get; set; }

        public bool WeekdaySunday { get; set; }

        public int MonthlyDayOfMonth { get; set; }

        public int MonthlyFrequency { get; set; }
    }
}
