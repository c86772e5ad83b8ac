/*
 * Data holder pairing a booking id with optional reason ids and a cancellation date, with no
 * logic.
 */
using System;

namespace GalroNex.Pantheon.Core.Domain.Models.Booking
{
    public class BookingCancellation
    {
        public string BookingId { get; set; }       
        public int? MajorReasonId { get; set; }
        public int? MinorReasonId { get; set; }
        public DateTime CancellationDate { get; set; }
    }
}
