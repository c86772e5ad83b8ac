/*
 * Asks for a booking summary for a contact, with an optional start and end date.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class BookingSummaryRequest
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string ContactId { get; set; }
    }
}
