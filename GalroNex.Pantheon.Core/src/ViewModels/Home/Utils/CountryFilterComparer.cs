/*
 * Treats two country filters as equal when their ISO codes match, ignoring case under the current
 * culture. The hash uses the same culture-aware comparer, so "gb" and "GB" are equal and hash
 * alike.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.ViewModels.Home.Utils
{
    public sealed class CountryFilterComparer : EqualityComparer<CountryFilter>
    {
        public override bool Equals(CountryFilter x, CountryFilter y)
        {
            return string.Compare(x.CountryIsoCode, y.CountryIsoCode, StringComparison.CurrentCultureIgnoreCase) == 0;
        }

        public override int GetHashCode(CountryFilter obj)
        {
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(obj.CountryIsoCode);
        }
    }
}
