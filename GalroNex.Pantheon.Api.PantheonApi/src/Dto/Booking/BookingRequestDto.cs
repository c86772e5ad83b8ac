/*
 * Adds ordering and filters to the inherited paging fields for a query over bookings.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class BookingRequestDto : PagedRequestDto
    {
        public string OrderBy { get; set; }

        public string ContactId { get; set; }

        /// <summary>
        /// A null start or end date leaves that side of the range unset, unlike the report
        /// request's required dates.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string CountryIsoCode { get; set; }

        public string CentreNumber { get; set; }

        public bool IncludeCancelled { get; set; } = false;

        public BookingDateTimeKindDto DateTimeKind { get; set; }
    }
}
