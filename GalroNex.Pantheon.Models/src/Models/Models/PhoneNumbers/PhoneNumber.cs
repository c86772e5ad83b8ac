/*
 * Holds a country ISO code, a telephone number string and an optional PhoneNumberType.
 */
namespace GalroNex.Pantheon.Models.Models.PhoneNumbers
{
    using System.Diagnostics;

    public sealed class PhoneNumber
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PhoneNumberType? _type;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryIsoCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _telephoneNumber;

        /// <summary>
        /// This is nullable, so a number can exist with no type. It stays null until set, whereas a
        /// plain enum would default to its zero value.
        /// </summary>
        public PhoneNumberType? Type
        {
            get => _type;
            set => _type = value;
        }

        public string CountryIsoCode
        {
            get => _countryIsoCode;
            set => _countryIsoCode = value;
        }

        /// <summary>
        /// The number is stored as a string, which keeps any leading zeros.
        /// </summary>
        public string TelephoneNumber
        {
            get => _telephoneNumber;
            set => _telephoneNumber = value;
        }
    }
}
