/*
 * Holds a postal address as separate string fields and builds a multi-line display string from
 * some of them. Every property reads and writes its backing field directly, with no validation or
 * change notification. The backing fields are hidden from the debugger, so only the properties
 * show there. AddressTitle is rebuilt from the current values on each read, so it reflects every
 * setter call made before it.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class Address
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string addressLine1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string addressLine2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string addressLine3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string city;

        /// <summary>
        /// The province id and its text form are stored separately, neither is filled from the
        /// other, and AddressTitle uses neither.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string countyStateProvinceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string countyStateProvince;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string postcode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string country;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string countryIsoCode;

        public string CountryIsoCode
        {
            get => this.countryIsoCode;
            set => this.countryIsoCode = value;
        }

        public string AddressLine1
        {
            get => this.addressLine1;
            set => this.addressLine1 = value;
        }

        public string AddressLine2
        {
            get => this.addressLine2;
            set => this.addressLine2 = value;
        }

        public string AddressLine3
        {
            get => this.addressLine3;
            set => this.addressLine3 = value;
        }

        public string City
        {
            get => this.city;
            set => this.city = value;
        }

        public string CountyStateProvinceId
        {
            get => this.countyStateProvinceId;
            set => this.countyStateProvinceId = value;
        }

        public string CountyStateProvince
        {
            get => this.countyStateProvince;
            set => this.countyStateProvince = value;
        }

        public string Postcode
        {
            get => this.postcode;
            set => this.postcode = value;
        }

        public string Country
        {
            get => this.country;
            set => this.country = value;
        }

        /// <summary>
        /// Lines come out in a fixed order: the three address lines, then City, Postcode and
        /// Country. The province fields and CountryIsoCode are left out.
        /// </summary>
        public string AddressTitle
        {
            get
            {
                // Null and empty values are dropped but whitespace-only ones are kept. With
                // AddressLine1 "A", AddressLine2 null and City "B", the result is "A", a newline,
                // then "B". If all six are empty, the result is an empty string.
                string[] lines = new[]
                {
                    this.AddressLine1,
                    this.AddressLine2,
                    this.AddressLine3,
                    this.City,
                    this.Postcode,
                    this.Country,
                };

                // Join lines and omit any empty entries.
                return string.Join(Environment.NewLine, lines.Where(e => !string.IsNullOrEmpty(e)));
            }
        }
    }
}
