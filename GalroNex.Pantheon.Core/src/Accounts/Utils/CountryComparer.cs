/*
 * Treats country filters as equal when their ISO codes match ignoring case in the current culture,
 * so "de" and "DE" are equal.
 */
namespace GalroNex.Pantheon.Core.Accounts.Utils
{
    using System;
    using System.Collections.Generic;
    using GalroNex.Pantheon.Models.Models.Booking;

    public class CountryComparer : EqualityComparer<CountryFilter>
    {
        public override bool Equals(CountryFilter x, CountryFilter y)
        {
            return string.Compare(x.CountryIsoCode, y.CountryIsoCode, true) == 0;
        }

        public override int GetHashCode(CountryFilter obj)
        {
            // Hashes by the same rule Equals uses, so equal codes hash alike.
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(obj.CountryIsoCode);
        }
    }
}
