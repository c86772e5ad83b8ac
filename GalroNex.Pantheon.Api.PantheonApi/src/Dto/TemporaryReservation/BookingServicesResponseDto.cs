/*
 * Response holding two separate sequences: the services that can be added, and the service
 * reservations already booked.
 */
using System.Collections.Generic;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
public sealed class BookingServicesResponseDto
{
		public IEnumerable<ServiceDto> AvailableServices { get; set; }

		public IEnumerable<ServiceReservationDto> BookedServices { get; set; }
}
