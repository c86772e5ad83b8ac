/*
 * Treats two CountryFilter values as equal when their ISO codes match case-insensitively under the
 * current culture, and hashes with the same rules so equal filters share a hash.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.Utils
{
    public sealed class CountryComparer : EqualityComparer<CountryFilter>
    {
        public override bool Equals(CountryFilter x, CountryFilter y)
        {
            return string.Compare(x.CountryIsoCode, y.CountryIsoCode, true) == 0;
        }

        public override int GetHashCode(CountryFilter obj)
        {
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(obj.CountryIsoCode);
        }
    }
}
