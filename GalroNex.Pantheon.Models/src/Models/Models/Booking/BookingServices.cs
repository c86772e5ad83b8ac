/*
 * Pairs the services on offer with the service reservations already booked, as two separate lists.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class BookingServices
    {
        public List<Service> AvailableServices { get; set; }
        public List<ServiceReservation> BookedServices { get; set; }
    }
}
