/*
 * Pairs the available and booked service lists for one booking; neither list is initialized, so
 * either may be null.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class BookingServicesDto
    {
        public List<ServiceDto> AvailableServices { get; set; }

        public List<ServiceReservationDto> BookedServices { get; set; }
    }
}
