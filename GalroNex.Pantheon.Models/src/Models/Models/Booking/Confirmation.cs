/*
 * Records a confirmation for a set of bookings, with an optional payment card id, the sale status
 * and the confirmation date.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class Confirmation
    {
        public IEnumerable<BookingSimple> Bookings { get; set; }
        public int? PaymentCardId { get; set; }
        public IdNamePair SaleStatus { get; set; }
        public DateTime ConfirmationDate { get; set; }
    }
}
