/*
 * Uses the same numbers as System.DateTimeKind, so a cast maps Unspecified, Utc and Local one to
 * one; UtcDateTime is another name for Utc.
 */
namespace GalroNex.Pantheon.Models.Models.Booking
{
    public enum BookingDateTimeKind
    {
        Unspecified = 0,
        Utc = 1,
        Local = 2,
        UtcDateTime = Utc
    }
}
