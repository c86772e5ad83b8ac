/*
 * Lists booking recurrence types. Never is 0, so an unset value reads as Never.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence
{
    public enum BookingRecurrenceType
    {
        Never,
        Daily,
        Weekly,
        Monthly
    }
}
