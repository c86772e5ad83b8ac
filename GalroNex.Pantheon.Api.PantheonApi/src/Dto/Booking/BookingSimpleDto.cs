/*
 * Minimal booking reference; ReferenceNumber is a string here, unlike the long on BookingDto.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class BookingSimpleDto
    {
        public string Id { get; set; }

        public string ReferenceNumber { get; set; }

        public string ReservationReference { get; set; }
    }
}
