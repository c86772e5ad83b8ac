/*
 * Carries the filters for a booking summary query: a contact id, a country code and an optional
 * booked-from/to range.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class BookingSummaryRequestDto
    {
        public string ContactId { get; set; }

        public string CountryISOCode { get; set; }

        /// <summary>
        /// A null value on either end leaves that side of the range open.
        /// </summary>
        public DateTime? BookedFrom { get; set; }

        public DateTime? BookedTo { get; set; }
    }
}
