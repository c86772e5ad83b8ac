/*
 * Recurrence sub-types 0 to 4; EveryNDay and EveryDay both equal Everyday (1).
 */
namespace GalroNex.Pantheon.Models.Models.Booking.Recurrence
{
    public enum BookingRecurrenceSubType
    {
        None = 0,
        Everyday = 1,
        EveryWeekday = 2,
        EveryWeek = 3,
        EveryMonth = 4,
        EveryNDay = Everyday,
        EveryDay = Everyday
    }
}
