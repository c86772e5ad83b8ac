/*
 * Holds the result of a confirmed reservation: the bookings created, an optional payment card id,
 * the sale status as an id-name pair and the confirmation time.
 */
namespace GalroNex.Pantheon.Models.Models.TemporaryReservation;

using System;
using System.Collections.Generic;

using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;

public sealed class ReservationConfirmation
{
    public List<BookingSimple> Bookings { get; set; }

    public int? PaymentCardId { get; set; }

    public IdNamePair SaleStatus { get; set; }

    public DateTime ConfirmationDate { get; set; }
}
