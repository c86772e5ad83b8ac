/*
 * Describes one dialing code together with its country's two-letter and three-letter ISO codes,
 * its country name and a sample phone number. All five are plain strings stored without checks,
 * and each is null until set.
 */
namespace GalroNex.Pantheon.Models.Models.PhoneNumbers
{
    using System.Diagnostics;

    public sealed class DialingCode
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryIsoCodeTwoLetters;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryIsoCodeThreeLetters;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phoneSample;

        /// <summary>
        /// Code is a string, so any leading plus sign or zeros are kept exactly as supplied.
        /// </summary>
        public string Code
        {
            get => _code;
            set => _code = value;
        }

        public string CountryIsoCodeTwoLetters
        {
            get => _countryIsoCodeTwoLetters;
            set => _countryIsoCodeTwoLetters = value;
        }

        public string CountryIsoCodeThreeLetters
        {
            get => _countryIsoCodeThreeLetters;
            set => _countryIsoCodeThreeLetters = value;
        }

        public string CountryName
        {
            get => _countryName;
            set => _countryName = value;
        }

        /// <summary>
        /// PhoneSample is stored as given, and nothing checks that it matches Code.
        /// </summary>
        public string PhoneSample
        {
            get => _phoneSample;
            set => _phoneSample = value;
        }
    }
}
