/*
 * Days numbered from Sunday = 1; System.DayOfWeek starts Sunday at 0, so converting between them
 * adds or subtracts 1.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum WeekDayType
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 3,
        Wednesday = 4,
        Thursday = 5,
        Friday = 6,
        Saturday = 7
    }
}
