/*
 * Turns a day of the week into a resource-key string and returns the shared translator's text for
 * that key.
 */
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class DayOfWeekExtensions
    {
        public static string Translate(this System.DayOfWeek dayOfWeek) => Translator.Instance.Translate(string.Format(PantheonResources.LongDayOfTheWeekFormat, dayOfWeek));
    }
}
