/*
 * Joins name parts into one space-separated string, with the culture passed as the format
 * provider; plain string arguments come out the same under any culture.
 */
using System.Globalization;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class CultureInfoEtensions
    {
        public static string GetFullName(this CultureInfo cultureInfo, string firstName, string lastName)
        {
            // A null part formats as empty, so ("Ana", null) gives "Ana " with a trailing space.
            return string.Format(cultureInfo, "{0} {1}", firstName, lastName);
        }

        public static string GetFullNameWithTitle(this CultureInfo cultureInfo, string title, string firstName, string lastName)
        {
            return string.Format(cultureInfo, "{0} {1} {2}", title, firstName, lastName);
        }
    }
}
