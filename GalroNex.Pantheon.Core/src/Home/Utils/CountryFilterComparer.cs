/*
 * Treats country filters as equal when their ISO codes match ignoring letter case, so "gb" and
 * "GB" count as one entry.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.Home.Utils
{
    public class CountryFilterComparer : EqualityComparer<CountryFilter>
    {
        public override bool Equals(CountryFilter x, CountryFilter y)
        {
            return string.Compare(x.CountryIsoCode, y.CountryIsoCode, ignoreCase: true) == 0;
        }

        public override int GetHashCode(CountryFilter obj)
        {
            // Uses the current culture's ignore-case hashing, matching the culture-sensitive
            // comparison in Equals, so equal codes get equal hashes.
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(obj.CountryIsoCode);
        }
    }
}
