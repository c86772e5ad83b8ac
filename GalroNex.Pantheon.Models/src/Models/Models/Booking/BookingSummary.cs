/*
 * Holds a booking count for one country and centre, and optionally one product type, with its
 * first and last booking times.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class BookingSummary
    {
        public string CountryIsoCode { get; set; }
        public int CentreNumber { get; set; }
        public string CentreName { get; set; }
        public int? ProductTypeId { get; set; }
        public DateTime FirstBooking { get; set; }
        public DateTime LastBooking { get; set; }
        public int Count { get; set; }
    }
}
