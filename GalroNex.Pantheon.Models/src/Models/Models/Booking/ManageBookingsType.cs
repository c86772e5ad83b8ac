/*
 * Upcoming (1) or Past (2); the four aliases reuse these values, and 0 names neither.
 */
namespace GalroNex.Pantheon.Models.Models.Booking
{
    public enum ManageBookingsType
    {
        Upcoming = 1,
        Past = 2,
        Recent = Past,
        ShowFutureBookings = Upcoming,
        ShowPastBookings = Past,
        MyBookings = Upcoming
    }
}
