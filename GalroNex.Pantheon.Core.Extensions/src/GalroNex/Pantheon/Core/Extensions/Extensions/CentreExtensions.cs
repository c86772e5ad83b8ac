/*
 * Finds a centre's opening time for a date's weekday by matching each opening-hour entry's Name to
 * the DayOfWeek name, such as "Monday". It returns TimeSpan.Zero when there is no entry or no
 * time.
 */
using System;
using System.Linq;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class CentreExtensions
    {
        public static TimeSpan GetOpeningHourForDate(this Models.Models.Centres.Centre centre, DateTime date)
        {
            var dayAsString = Enum.GetName(typeof(DayOfWeek), date.DayOfWeek);

            var openingTime = centre.OpeningHours.FirstOrDefault((x) => x.Name == dayAsString)?.OpeningTime?.TimeOfDay;

            return openingTime ?? TimeSpan.Zero;
        }
    }
}
