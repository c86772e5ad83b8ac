/*
 * Records a cancellation by booking id and date, with major and minor reason ids both optional.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;

public sealed class BookingCancellationDto
{
    public string BookingId { get; set; }

    public int? MajorReasonId { get; set; }

    public int? MinorReasonId { get; set; }

    public DateTime CancellationDate { get; set; }
}
