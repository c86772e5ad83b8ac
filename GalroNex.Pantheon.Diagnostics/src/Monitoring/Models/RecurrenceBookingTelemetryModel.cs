/*
 * Pairs a reservation with the recurrence settings it was booked under, for telemetry. The
 * selected day, week and month and the start and end dates are nullable, so fields that do not
 * apply can stay unset, while the two type enums and the slot count are value types and always
 * have a value.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;

namespace GalroNex.Pantheon.Diagnostics.Monitoring.Models
{
    public class RecurrenceBookingTelemetryModel
    {
        public ReservationModel Reservation { get; set; }

        public BookingRecurrenceType BookingRecurrenceType { get; set; }

        public BookingRecurrenceSubType BookingRecurrenceSubType { get; set; }

        public IEnumerable<DayOfWeek> RecursOnDays { get; set; }

        public int? SelectedDay { get; set; }

        public int? SelectedWeek { get; set; }

        public int? SelectedMonth { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public int TimeSlotsCount { get; set; }
    }
}
