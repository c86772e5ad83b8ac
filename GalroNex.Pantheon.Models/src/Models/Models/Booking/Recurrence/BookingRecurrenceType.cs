/*
 * Never, Daily, Weekly or Monthly. EveryWeekday equals Daily (1) here, unlike
 * BookingRecurrenceSubType.EveryWeekday (2). Unspecified equals Never.
 */
namespace GalroNex.Pantheon.Models.Models.Booking.Recurrence
{
    public enum BookingRecurrenceType
    {
        Never = 0,
        Daily = 1,
        Weekly = 2,
        Monthly = 3,
        EveryWeekday = Daily,
        Unspecified = Never
    }
}
