/*
 * Outcome of a confirmation: the bookings made, the sale status as an id-name pair, the
 * confirmation time and an optional payment card id.
 */
using System;
using System.Collections.Generic;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
public sealed class ConfirmationDto
{
		public IEnumerable<BookingSimpleDto> Bookings { get; set; }

		public int? PaymentCardId { get; set; }

		public IdNamePairDto SaleStatus { get; set; }

		public DateTime ConfirmationDate { get; set; }
}
