/*
 * Describes a cancellation enquiry for one booking: a confirmation flag, optional major and minor
 * reasons, a date, fee and services-to-pay prices, unit pricing and the ids of waived service
 * sales.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class CancellationEnquiryDto
    {
        public string Id { get; set; }

        public int BookingId { get; set; }

        public bool IsCancellationConfirmed { get; set; }

        public int? MajorReasonId { get; set; }

        public int? MinorReasonId { get; set; }

        public DateTime CancellationDate { get; set; }

        public PriceDto Fee { get; set; }

        public PriceDto ServicesToPayPrice { get; set; }

        /// <summary>
        /// UnitPrice is an int and UnitDiscount is a double, so mixing them in arithmetic promotes
        /// the result to double.
        /// </summary>
        public int UnitPrice { get; set; }

        public double UnitDiscount { get; set; }

        /// <summary>
        /// Stays null when not supplied, because the class creates no default collection.
        /// </summary>
        public IEnumerable<int> WaivedServiceSaleIds { get; set; }

        public int? UserId { get; set; }
    }
}
