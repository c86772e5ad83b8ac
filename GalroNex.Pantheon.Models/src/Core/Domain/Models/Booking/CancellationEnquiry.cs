/*
 * Data holder for a cancellation request on a booking, carrying confirmation, reasons, fee and
 * pricing details. It has no behaviour, and each value is set and read directly.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.Models.Booking
{
    public class CancellationEnquiry
    {
        public string Id { get; set; }
        public int BookingId { get; set; }
        public bool IsCancellationConfirmed { get; set; }      
        public int? MajorReasonId { get; set; }
        public int? MinorReasonId { get; set; }
        public DateTime CancellationDate { get; set; }
        public Price Fee { get; set; }
        public Price ServicesToPayPrice { get; set; }
        /// <summary>
        /// Unit price is an int and unit discount a double, and no combined amount is computed
        /// here.
        /// </summary>
        public int UnitPrice { get; set; }
        public double UnitDiscount { get; set; }
        /// <summary>
        /// Typed as a plain sequence, so it is null until set and may be re-enumerated on each
        /// read.
        /// </summary>
        public IEnumerable<int> WaivedServiceSaleIds { get; set; }
        public int? UserId { get; set; }
    }
}
