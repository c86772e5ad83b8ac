/*
 * One row of a booking summary: a centre in a country, an optional product type, the first and
 * last booking times, and a count.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class BookingSummaryDto
    {
        public string CountryIsoCode { get; set; }

        public int CentreNumber { get; set; }

        public string CentreName { get; set; }

        /// <summary>
        /// Null means no product type is set, which int? keeps apart from 0.
        /// </summary>
        public int? ProductTypeId { get; set; }

        public DateTime FirstBooking { get; set; }

        public DateTime LastBooking { get; set; }

        public int Count { get; set; }
    }
}
