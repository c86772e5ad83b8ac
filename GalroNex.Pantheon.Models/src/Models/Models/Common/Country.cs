/*
 * Describes one country for lookup and display: dialling code, three-letter ISO code, name, flag
 * image name, behaviour options, currency id and currency formatting. Every member is a plain
 * read/write property with no validation or defaults.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class Country
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _dialCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _isoCodeThreeLetter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _flagImageName;
        /// <summary>
        /// Unlike the name fields in the contact models, Options and CurrencyFormat are not created
        /// up front, so they stay null until assigned. Callers must check them before reading their
        /// members.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private CountryOptions _options;
        /// <summary>
        /// Holds only the id as a string. Nothing in this class ties it to a Currency object or
        /// checks that it matches one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _currencyId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private CurrencyFormatParams _currencyFormat;

        public string DialCode
        {
            get => _dialCode;
            set => _dialCode = value;
        }

        public string IsoCodeThreeLetter
        {
            get => _isoCodeThreeLetter;
            set => _isoCodeThreeLetter = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public string FlagImageName
        {
            get => _flagImageName;
            set => _flagImageName = value;
        }

        public CountryOptions Options
        {
            get => _options;
            set => _options = value;
        }

        public string CurrencyId
        {
            get => _currencyId;
            set => _currencyId = value;
        }

        public CurrencyFormatParams CurrencyFormat
        {
            get => _currencyFormat;
            set => _currencyFormat = value;
        }
    }
}
