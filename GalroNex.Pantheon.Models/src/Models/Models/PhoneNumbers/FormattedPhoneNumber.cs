/*
 * Carries a formatted phone number, its country ISO code and a validity flag, each set
 * independently.
 */
namespace GalroNex.Pantheon.Models.Models.PhoneNumbers
{
    using System.Diagnostics;

    public sealed class FormattedPhoneNumber
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryIsoCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _formattedNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isValid;

        public string CountryIsoCode
        {
            get => _countryIsoCode;
            set => _countryIsoCode = value;
        }

        public string FormattedNumber
        {
            get => _formattedNumber;
            set => _formattedNumber = value;
        }

        /// <summary>
        /// IsValid is false until set. Nothing ties it to FormattedNumber, so an instance with
        /// IsValid false can still hold number text.
        /// </summary>
        public bool IsValid
        {
            get => _isValid;

            set => _isValid = value;
        }
    }
}
