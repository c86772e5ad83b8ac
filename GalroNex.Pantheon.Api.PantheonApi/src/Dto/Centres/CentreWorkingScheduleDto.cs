/*
 * Summarises a centre's next open slot and the dates it is unavailable.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class CentreWorkingScheduleDto
	{
		public int CentreNumber { get; set; }

		public bool HasAvailableSlot { get; set; }

		/// <summary>
		/// DateTimeOffset is a non-nullable struct, so both slot fields hold a value, the default
		/// if unset, even when HasAvailableSlot is false.
		/// </summary>
		public DateTimeOffset NextAvailableSlotUtc { get; set; }

		public DateTimeOffset NextAvailableSlot { get; set; }

		public IEnumerable<CentreUnavailabilityDto> Unavailability { get; set; }
	}
}
