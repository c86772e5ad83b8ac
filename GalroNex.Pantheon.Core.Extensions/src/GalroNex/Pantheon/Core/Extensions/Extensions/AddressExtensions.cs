/*
 * Formats an Address as comma-joined display strings at several levels of detail, and copies it
 * into an ExtendedAddress. Each formatter adds the non-empty parts to a list in a fixed order and
 * then joins them, so a missing part leaves no empty slot or doubled separator. Only
 * ToFullAddressString and ToAddressWithCityAndPostcodeAndCountyString check for a null address;
 * the other methods need a non-null one. A part counts as present when it is not null or empty, so
 * a whitespace-only part is still included.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class AddressExtensions
    {
        /// <summary>
        /// Returns null for a null address, and an empty string when no part is present. Parts are
        /// joined in this order: the three street lines, city, postcode, county/state/province,
        /// then country. For example, with AddressLine1 "1 High St", City "Leeds" and Postcode
        /// "LS1" and nothing else set, the result is "1 High St, Leeds, LS1".
        /// </summary>
        public static string ToFullAddressString(this Address address, IList<Country> countries)
        {
            if (address == null)
            {
                return null;
            }

            var addressComponents = new List<string>();

            if (address.AddressLine1.IsValid())
            {
                addressComponents.Add(address.AddressLine1);
            }

            if (address.AddressLine2.IsValid())
            {
                addressComponents.Add(address.AddressLine2);
            }

            if (address.AddressLine3.IsValid())
            {
                addressComponents.Add(address.AddressLine3);
            }

            if (address.City.IsValid())
            {
                addressComponents.Add(address.City);
            }

            if (address.Postcode.IsValid())
            {
                addressComponents.Add(address.Postcode);
            }

            if (address.CountyStateProvince.IsValid())
            {
                addressComponents.Add(address.CountyStateProvince);
            }

            // The stored country name wins. The ISO code is looked up only when the name is null
            // or empty, and a whitespace-only code is treated as missing. If countries is null or
            // has no match, the country is left out.
            if (address.Country.IsValid())
            {
                addressComponents.Add(address.Country);
            }
            else if (!string.IsNullOrWhiteSpace(address.CountryIsoCode) && countries != null)
            {
                // This is a case-sensitive exact comparison against the three-letter code, and the
                // first matching entry is used.
                var matchingCountry = countries.FirstOrDefault((country) => country.IsoCodeThreeLetter == address.CountryIsoCode);
                if (matchingCountry != null)
                {
                    addressComponents.Add(matchingCountry.Name);
                }
            }

            return string.Join(", ", addressComponents);
        }
        
        /// <summary>
        /// Only the street lines are joined here; city, postcode, county and country are left out.
        /// </summary>
        public static string ToAddressString(this Address address)
        {
            var addressComponents = new List<string>();

            if (address.AddressLine1.IsValid())
            {
                addressComponents.Add(address.AddressLine1);
            }

            if (address.AddressLine2.IsValid())
            {
                addressComponents.Add(address.AddressLine2);
            }

            if (address.AddressLine3.IsValid())
            {
                addressComponents.Add(address.AddressLine3);
            }

            return string.Join(", ", addressComponents);
        }

        /// <summary>
        /// Same as the street-line form, with city and postcode added. County and country are not
        /// included.
        /// </summary>
        public static string ToAddressWithCityAndPostcodeString(this Address address)
        {
            var addressComponents = new List<string>();

            if (address.AddressLine1.IsValid())
            {
                addressComponents.Add(address.AddressLine1);
            }

            if (address.AddressLine2.IsValid())
            {
                addressComponents.Add(address.AddressLine2);
            }

            if (address.AddressLine3.IsValid())
            {
                addressComponents.Add(address.AddressLine3);
            }

            if (address.City.IsValid())
            {
                addressComponents.Add(address.City);
            }

            if (address.Postcode.IsValid())
            {
                addressComponents.Add(address.Postcode);
            }

            return string.Join(", ", addressComponents);
        }

        /// <summary>
        /// Unlike ToFullAddressString, a null address gives an empty string here. The street lines
        /// always stay joined by ", " as one item, while the items that follow are joined with the
        /// caller's separator. Postcode comes after the county here, which is the reverse of
        /// ToFullAddressString. For example, with separator "\n", lines "1 High St" and "Flat 2",
        /// City "Leeds" and Postcode "LS1", the result is "1 High St, Flat 2\nLeeds\nLS1".
        /// </summary>
        public static string ToAddressWithCityAndPostcodeAndCountyString(this Address address, string separator)
        {
            if (address == null)
            {
                return string.Empty;
            }
            
            var addressComponents = new List<string>();
            var addressLineComponents = new List<string>();

            if (address.AddressLine1.IsValid())
            {
                addressLineComponents.Add(address.AddressLine1);
            }

            if (address.AddressLine2.IsValid())
            {
                addressLineComponents.Add(address.AddressLine2);
            }

            if (address.AddressLine3.IsValid())
            {
                addressLineComponents.Add(address.AddressLine3);
            }

            // The street item is added only when some line exists, so the result never begins with
            // a separator.
            if (addressLineComponents.Count > 0)
            {
                addressComponents.Add(string.Join(", ", addressLineComponents));
            }

            if (address.City.IsValid())
            {
                addressComponents.Add(address.City);
            }

            if (address.CountyStateProvince.IsValid())
            {
                addressComponents.Add(address.CountyStateProvince);
            }

            if (address.Postcode.IsValid())
            {
                addressComponents.Add(address.Postcode);
            }

            return string.Join(separator, addressComponents);
        }

        /// <summary>
        /// Copies the listed members one by one. Any other members of ExtendedAddress keep their
        /// default values.
        /// </summary>
        public static ExtendedAddress ToExtendedAddress(this Address address)
        {
            var extendedAddress = new ExtendedAddress();

            extendedAddress.AddressLine1 = address.AddressLine1;
            extendedAddress.AddressLine2 = address.AddressLine2;
            extendedAddress.AddressLine3 = address.AddressLine3;
            extendedAddress.City = address.City;
            extendedAddress.Country = address.Country;
            extendedAddress.CountryIsoCode = address.CountryIsoCode;
            extendedAddress.CountyStateProvince = address.CountyStateProvince;
            extendedAddress.CountyStateProvinceId = address.CountyStateProvinceId;
            extendedAddress.Postcode = address.Postcode;

            return extendedAddress;
        }
    }
}
