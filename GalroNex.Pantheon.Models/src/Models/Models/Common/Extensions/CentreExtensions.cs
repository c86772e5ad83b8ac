/*
 * Finds a centre's opening time for a date's weekday as a time of day.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Core.Domain.Models.Centres;

namespace GalroNex.Pantheon.Models.Models.Common.Extensions
{
    public static class CentreExtensions
    {
        public static TimeSpan GetOpeningHourForDate(this Centre centre, DateTime date)
        {
            var dayOFWeek = Enum.GetName(typeof(DayOfWeek), date.DayOfWeek);
            // Matches the enum's weekday name, such as "Monday", exactly; a missing day or opening
            // time yields TimeSpan.Zero.
            var openingHourForDate = centre.OpeningHours.FirstOrDefault(a => a.Name == dayOFWeek);
            var result = openingHourForDate?.OpeningTime?.TimeOfDay ?? TimeSpan.Zero;
            return result;
        }
    }
}
