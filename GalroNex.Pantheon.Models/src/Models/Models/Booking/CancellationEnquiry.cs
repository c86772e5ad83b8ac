/*
 * Describes a cancellation of one booking, with a confirmation flag, optional reasons, a date, a
 * fee and service prices.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class CancellationEnquiry
    {
        public string Id { get; set; }
        /// <summary>
        /// An int, unlike the string Id of the enquiry itself.
        /// </summary>
        public int BookingId { get; set; }
        public bool IsCancellationConfirmed { get; set; }
        public int? MajorReasonId { get; set; }
        public int? MinorReasonId { get; set; }
        public DateTime CancellationDate { get; set; }
        public Price Fee { get; set; }
        public Price ServicesToPayPrice { get; set; }
        public int UnitPrice { get; set; }
        public double UnitDiscount { get; set; }
        /// <summary>
        /// Ids of the service sales waived in this cancellation.
        /// </summary>
        public IEnumerable<int> WaivedServiceSaleIds { get; set; }
        public int? UserId { get; set; }
    }
}
