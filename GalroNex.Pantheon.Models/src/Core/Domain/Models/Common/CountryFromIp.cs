/*
 * Holds the result of a country lookup as four strings: an id, a three-letter code, a country
 * number and a state name. CountryIsoNumber is text here while Country.IsoCode is an int, so
 * comparing the two needs a conversion.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class CountryFromIp
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string isoCodeThreeLetter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string countryIsoNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string stateName;

        public string Id
        {
            get => id;
            set => id = value;
        }

        public string IsoCodeThreeLetter
        {
            get => isoCodeThreeLetter;
            set => isoCodeThreeLetter = value;
        }

        public string CountryIsoNumber
        {
            get => countryIsoNumber;
            set => countryIsoNumber = value;
        }

        public string StateName
        {
            get => stateName;
            set => stateName = value;
        }
    }
}
