/*
 * Holds a postal address as independent read/write strings and builds a single display line from
 * some of them. No field is validated or required, so any of them may be null. Each backing field
 * is hidden from the debugger so that only the properties show in variable windows.
 */
using System.Diagnostics;
using System.Linq;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public class Address
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _countryIsoCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _addressLine1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _addressLine2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _addressLine3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _city;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _countyStateProvinceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _countyStateProvince;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _postcode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _country;

        public string CountryIsoCode
        {
            get => _countryIsoCode;
            set => _countryIsoCode = value;
        }

        public string AddressLine1
        {
            get => _addressLine1;
            set => _addressLine1 = value;
        }

        public string AddressLine2
        {
            get => _addressLine2;
            set => _addressLine2 = value;
        }

        public string AddressLine3
        {
            get => _addressLine3;
            set => _addressLine3 = value;
        }

        public string City
        {
            get => _city;
            set => _city = value;
        }

        public string CountyStateProvinceId
        {
            get => _countyStateProvinceId;
            set => _countyStateProvinceId = value;
        }

        public string CountyStateProvince
        {
            get => _countyStateProvince;
            set => _countyStateProvince = value;
        }

        public string Postcode
        {
            get => _postcode;
            set => _postcode = value;
        }

        public string Country
        {
            get => _country;
            set => _country = value;
        }

        /// <summary>
        /// Joins the non-empty parts in a fixed order with ", ". CountryIsoCode,
        /// CountyStateProvinceId and CountyStateProvince are never included. For example, with
        /// AddressLine1 "1 High St", AddressLine2 null, AddressLine3 "", City "Leeds", Postcode
        /// "LS1" and Country "UK", the result is "1 High St, Leeds, LS1, UK". If every part is null
        /// or empty, the result is an empty string. Whitespace-only parts are kept because only
        /// null and empty are filtered out.
        /// </summary>
        public string AddressTitle => string.Join(", ", new[] { AddressLine1, AddressLine2, AddressLine3, City, Postcode, Country }.Where(e => !string.IsNullOrEmpty(e)));
    }
}
