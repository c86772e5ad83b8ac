/*
 * Carries booking search filters on top of the paging fields inherited from PagedRequest.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class BookingSearchRequest : PagedRequest
	{
		/// <summary>
		/// Both dates are nullable, so either end of the range may be left unset.
		/// </summary>
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public string BookerId { get; set; }
		public string CentreNumber { get; set; }
		public string CountryIsoCode { get; set; }
		/// <summary>
		/// Defaults to false when a caller does not set it.
		/// </summary>
		public bool IncludeCancelled { get; set; } = false;
		public string OrderBy { get; set; }
		public BookingDateTimeKind DateTimeKind { get; set; }
	}
}
