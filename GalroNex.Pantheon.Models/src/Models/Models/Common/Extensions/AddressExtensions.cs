/*
 * Formats an address into a single string in several shapes, each adding only the parts that hold
 * non-whitespace text and joining them in a fixed order. The private HasText helper decides what
 * counts as present, so null, empty and blank parts are dropped without leaving doubled
 * separators. Only the full form accepts a null address, returning null, and only it can resolve a
 * country name from a three-letter ISO code through a supplied country list.
 */
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Common.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides extensions methods for the <see cref="Address"/> type.
    /// </summary>
    public static class AddressExtensions
    {
        public static string ToFullAddressString(this Address address, IList<Country> countries)
        {
            if (address == null)
            {
                return null;
            }

            var components = new List<string>();

            if (address.AddressLine1.HasText())
            {
                components.Add(address.AddressLine1);
            }

            if (address.AddressLine2.HasText())
            {
                components.Add(address.AddressLine2);
            }

            if (address.AddressLine3.HasText())
            {
                components.Add(address.AddressLine3);
            }

            if (address.City.HasText())
            {
                components.Add(address.City);
            }

            if (address.Postcode.HasText())
            {
                components.Add(address.Postcode);
            }

            if (address.CountyStateProvince.HasText())
            {
                components.Add(address.CountyStateProvince);
            }

            if (address.Country.HasText())
            {
                components.Add(address.Country);
            }
            else if (!string.IsNullOrWhiteSpace(address.CountryIsoCode) && countries != null)
            {
                var country = countries.FirstOrDefault(a => a.IsoCodeThreeLetter == address.CountryIsoCode);
                if (country != null)
                {
                    components.Add(country.Name);
                }
            }

            var full = string.Join(", ", components);
            return full;
        }

        /// <summary>
        /// Joins only the three address lines with ", "; an address with none of them gives an
        /// empty string. The address must not be null.
        /// </summary>
        public static string ToAddressString(this Address address)
        {
            var components = new List<string>();

            if (address.AddressLine1.HasText())
            {
                components.Add(address.AddressLine1);
            }

            if (address.AddressLine2.HasText())
            {
                components.Add(address.AddressLine2);
            }

            if (address.AddressLine3.HasText())
            {
                components.Add(address.AddressLine3);
            }

            var full = string.Join(", ", components);
            return full;
        }

        /// <summary>
        /// Adds city and then postcode after the lines, with no county or country.
        /// </summary>
        public static string ToAddressWithCityAndPostcodeString(this Address address)
        {
            var components = new List<string>();

            if (address.AddressLine1.HasText())
            {
                components.Add(address.AddressLine1);
            }

            if (address.AddressLine2.HasText())
            {
                components.Add(address.AddressLine2);
            }

            if (address.AddressLine3.HasText())
            {
                components.Add(address.AddressLine3);
            }

            if (address.City.HasText())
            {
                components.Add(address.City);
            }

            if (address.Postcode.HasText())
            {
                components.Add(address.Postcode);
            }

            var full = string.Join(", ", components);
            return full;
        }

        /// <summary>
        /// The lines are first merged with ", " into one part, then that part, city, county and
        /// postcode are joined with the given separator, so county comes before postcode here,
        /// unlike the full form. With separator " | ", lines "A" and "B" and postcode "P" give "A,
        /// B | P".
        /// </summary>
        public static string ToAddressWithCityAndPostcodeAndCountyString(this Address address, string separator)
        {
            var components = new List<string>();
            var addressComponents = new List<string>();
            if (address.AddressLine1.HasText())
            {
                addressComponents.Add(address.AddressLine1);
            }

            if (address.AddressLine2.HasText())
            {
                addressComponents.Add(address.AddressLine2);
            }

            if (address.AddressLine3.HasText())
            {
                addressComponents.Add(address.AddressLine3);
            }

            // Skipping an empty merged part keeps the result from starting with a separator.
            if (addressComponents.Count > 0)
            {
                components.Add(string.Join(", ", addressComponents));
            }

            if (address.City.HasText())
            {
                components.Add(address.City);
            }

            if (address.CountyStateProvince.HasText())
            {
                components.Add(address.CountyStateProvince);
            }

            if (address.Postcode.HasText())
            {
                components.Add(address.Postcode);
            }

            var full = string.Join(separator, components);
            return full;
        }

        private static bool HasText(this string a) => !string.IsNullOrWhiteSpace(a);
    }
}
