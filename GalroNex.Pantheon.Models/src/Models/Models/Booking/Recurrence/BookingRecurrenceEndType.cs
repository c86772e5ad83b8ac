/*
 * How a recurrence ends: None, by a date (alias By), or after a count (alias After).
 */
namespace GalroNex.Pantheon.Models.Models.Booking.Recurrence
{
    public enum BookingRecurrenceEndType
    {
        None = 0,
        SpecificDate = 1,
        SpecifiNoOfInstances = 2,
        By = SpecificDate,
        After = SpecifiNoOfInstances
    }
}
