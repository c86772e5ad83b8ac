/*
 * Lists recurrence sub types. None is 0 and so is the default value.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence
{
    public enum BookingRecurrenceSubType
    {
        None,
        Everyday,
        EveryWeekday,
        EveryWeek,
        EveryMonth
    }
}
