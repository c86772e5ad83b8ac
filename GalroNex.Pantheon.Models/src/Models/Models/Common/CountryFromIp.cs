/*
 * Holds the country and state details returned for a location, as four independent read/write
 * strings. Nothing here fills them or checks that they agree with one another.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class CountryFromIp
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _isoCodeThreeLetter;
        /// <summary>
        /// Stored as a string rather than a number, so the value is kept exactly as supplied,
        /// including any leading zeros.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _countryIsoNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _stateName;

        public string Id
        {
            get => _id;
            set => _id = value;
        }

        public string IsoCodeThreeLetter
        {
            get => _isoCodeThreeLetter;
            set => _isoCodeThreeLetter = value;
        }

        public string CountryIsoNumber
        {
            get => _countryIsoNumber;
            set => _countryIsoNumber = value;
        }

        public string StateName
        {
            get => _stateName;
            set => _stateName = value;
        }
    }
}
