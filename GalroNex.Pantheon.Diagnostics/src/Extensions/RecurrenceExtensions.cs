/*
 * Builds one descriptive string for a recurring booking by joining fixed "value[n]" tokens with
 * the booking's values. The main method picks a token for the recurrence type and a subtype
 * fragment from the days, weeks, months or weekdays chosen, then appends two range fragments. An
 * unspecified type contributes empty strings for both the type and the subtype.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;


namespace GalroNex.Pantheon.Diagnostics.Extensions
{
    public static class RecurrenceExtensions
    {
        public static string GetRecurrencePattern(this RecurrenceBookingTelemetryModel recurrenceBooking)
        {

            // The first Format fills {0} with StartDate. The second fills {0} with EndDate and {1}
            // with TimeSlotsCount.
            return $"recurrence pattern {GetRecurrenceType(recurrenceBooking.BookingRecurrenceType)} every{GetSubtype(recurrenceBooking)} with range {string.Format("value[0-7]|[8-10]:{0}: end after occurrences", recurrenceBooking.StartDate)}{string.Format("|[11-20]:{0}:recurrence stops on {1}", recurrenceBooking.EndDate, recurrenceBooking.TimeSlotsCount)}";

        }


        private static string GetSubtype(RecurrenceBookingTelemetryModel booking)
        {
            // Daily distinguishes every day from every n days, weekly adds the week count and a
            // weekday sum, and monthly adds the month and day.
            switch (booking.BookingRecurrenceType)
            {
                case BookingRecurrenceType.Daily:
                    return booking.BookingRecurrenceSubType == BookingRecurrenceSubType.EveryDay ? "value[3]" : $"value[1]:{booking.SelectedDay}: day";
                case BookingRecurrenceType.Weekly:
                    // Sums DayOfWeekValue over the selected days. Monday and Friday give 21 + 3 =
                    // 24, an empty list gives 0, and a repeated day is counted each time it
                    // appears.
                    return $"value[17]:{booking.SelectedWeek}: weeks on:{booking.RecursOnDays.Sum(DayOfWeekValue)}";
                case BookingRecurrenceType.Monthly:
                    return $"value[18]:{booking.SelectedMonth}:{booking.SelectedDay}";
                case BookingRecurrenceType.Unspecified:
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Maps each weekday to a distinct integer for the weekly sum above; any value outside the
        /// seven named days maps to 0.
        /// </summary>
        private static int DayOfWeekValue(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Monday:
                    return 21;
                case DayOfWeek.Tuesday:
                    return 13;
                case DayOfWeek.Wednesday:
                    return 8;
                case DayOfWeek.Thursday:
                    return 5;
                case DayOfWeek.Friday:
                    return 3;
                case DayOfWeek.Saturday:
                    return 2;
                case DayOfWeek.Sunday:
                    return 1;
                default:
                    return 0;
            }
        }
        private static string GetRecurrenceType(BookingRecurrenceType recurrenceType)
        {
            switch (recurrenceType)
            {
                case BookingRecurrenceType.Daily:
                    return "value[1]";
                case BookingRecurrenceType.Weekly:
                    return "value[2]";
                case BookingRecurrenceType.Monthly:
                    return "value[3]";
                case BookingRecurrenceType.Unspecified:
                default:
                    return string.Empty;
            }
        }

    }
}
