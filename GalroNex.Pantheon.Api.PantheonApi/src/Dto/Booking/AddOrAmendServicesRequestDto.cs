/*
 * Plain mutable carrier for requested service reservations and free-text notes; it holds no logic.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;

public sealed class AddOrAmendServicesRequestDto
{
    public IEnumerable<ServiceReservationDto> RequestedServices { get; set; }
    
    public string Notes { get; set; }
}
