/*
 * Pairs a temporary reservation slot id with the services requested for that slot.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation
{
	using System.Collections.Generic;

	public sealed class SlotReservationDto
	{
		public string TemporaryReservationSlotId { get; set; }

		public IEnumerable<ServiceReservationDto> RequestedServices { get; set; }
	}
}
