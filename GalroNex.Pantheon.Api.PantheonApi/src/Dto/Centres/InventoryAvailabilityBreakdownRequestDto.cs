/*
 * Parameters for an inventory availability breakdown: a date, a party size and whether unavailable
 * items are included.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class InventoryAvailabilityBreakdownRequestDto
	{
		public DateTime DateAvailability { get; set; }

		public bool IncludeUnavailable { get; set; }

		public int NumberOfPeople { get; set; }
	}
}
