/*
 * Lists how a booking recurrence ends. None is 0 and so is the default value.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence
{
    public enum BookingRecurrenceEndType
    {
        None,
        SpecificDate,
        SpecifiNoOfInstances
    }
}
