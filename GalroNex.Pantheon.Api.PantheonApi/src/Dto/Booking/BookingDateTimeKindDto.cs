/*
 * Booking time kinds, in the same order and with the same values as System.DateTimeKind.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public enum BookingDateTimeKindDto
    {
        Unspecified,
        Utc,
        Local
    }
}
