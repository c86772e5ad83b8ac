/*
 * Compares two person names by first and last name with ordinal equality; a null second name gives
 * false, and the first must not be null.
 */
using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class PersonalNameExtensions
    {
        public static bool PersonalNameEquals(this PersonalName personalName1, PersonalName personalName2)
        {
            return personalName2 != null && personalName1.FirstName == personalName2.FirstName &&
                   personalName1.LastName == personalName2.LastName;
        }
    }
}
