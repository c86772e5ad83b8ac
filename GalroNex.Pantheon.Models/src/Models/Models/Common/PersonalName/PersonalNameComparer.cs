/*
 * Orders personal names by one of several orderings chosen at construction, with the culture
 * defaulting to the current one when none is given. Each ordering reduces the two names to one or
 * two string pairs and hands them to the private pair comparison, which falls back to the second
 * pair only on a tie. An ordering not matched in the switch treats every two names as equal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace GalroNex.Pantheon.Models.Models.Common.PersonalName
{
    public class PersonalNameComparer : IComparer<PersonalName>
    {
        private readonly PersonalNameOrdering _comparisonOrdering;
        private readonly CultureInfo _culture;

        public PersonalNameComparer(PersonalNameOrdering ordering = PersonalNameOrdering.FullnameLastname,
            CultureInfo cultureInfo = null)
        {
            _comparisonOrdering = ordering;
            _culture = cultureInfo ?? CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Last-name ordering compares last names, then first names on a tie: last names "X" and
        /// "X" with first names "A" and "B" give a negative result. First-name ordering swaps the
        /// two pairs.
        /// </summary>
        public int Compare(PersonalName x, PersonalName y) =>
            _comparisonOrdering switch
            {
                PersonalNameOrdering.FullnameLastname => Compare((x.LastName, y.LastName), (x.FirstName, y.FirstName)),
                PersonalNameOrdering.FullnameFirstname => Compare((x.FirstName, y.FirstName), (x.LastName, y.LastName)),
                PersonalNameOrdering.Initials => CompareInitials(x, y),
                PersonalNameOrdering.AddressName => CompareAddressName(x, y),
                _ => 0
            };

        private int CompareInitials(PersonalName firstName, PersonalName secondName)
        {
            var firstInitials = firstName.ToString(PersonalNameFormat.Initials, _culture);
            var secondInitials = secondName.ToString(PersonalNameFormat.Initials, _culture);
            // The initials are built with the held culture, but the omitted second pair defaults
            // to two nulls, which compare equal, so matching initials give 0.
            var comparison = Compare((firstInitials, secondInitials));
            return comparison;
        }

        private int CompareAddressName(PersonalName firstName, PersonalName secondName)
        {
            // Requires an exact ordinal match of the culture name; that culture sorts by last name
            // only, any other by first name only, with no tie-break.
            if (string.CompareOrdinal(_culture.Name, CultureNames.En) == 0)
            {
                var comparison = Compare((firstName.LastName, secondName.LastName));
                return comparison;
            }

            var firstPair = (firstName.FirstName, secondName.FirstName);
            var result = Compare(firstPair);
            return result;
        }

        /// <summary>
        /// Each pair is compared in turn and the second is used only to break a tie. Null names
        /// never throw; two nulls count as equal and a null sorts before any value.
        /// </summary>
        private int Compare((string, string) firstPair, (string, string) secondPair = default)
        {
            // string.Compare is culture-sensitive under the current culture, not the culture
            // held by this comparer.
            var compareFirst = string.Compare(firstPair.Item1, firstPair.Item2);
            if (compareFirst != 0)
            {
                return compareFirst;
            }

            var compareSecond = string.Compare(secondPair.Item1, secondPair.Item2);
            if (compareSecond != 0)
            {
                return compareSecond;
            }

            return 0;
        }
    }
}
