/*
 * Describes one country as plain data: numeric and letter ISO codes, dialling code, display name,
 * flag image name, per-country switches and currency settings. Each property only stores its
 * value. Nothing here checks that the two- and three-letter codes, the numeric code and the name
 * agree with each other.
 */
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using System.Diagnostics;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class Country
    {
        /// <summary>
        /// The numeric code is an int, so it reads 0 until set and cannot carry leading zeros.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int isoCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string dialCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string isoCodeTwoLetter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string isoCodeThreeLetter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string flagImageName;
        /// <summary>
        /// Options and CurrencyFormat have no initialiser, so both are null until assigned, and
        /// callers reading their members must allow for that.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CountryOptions options;

        /// <summary>
        /// Only a currency id string is held here, not a Currency instance, so the currency's name
        /// and symbol have to be looked up by that id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string currencyId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CurrencyFormatParams currencyFormat;

        public int IsoCode
        {
            get => this.isoCode;
            set => this.isoCode = value;
        }

        public string DialCode
        {
            get => this.dialCode;
            set => this.dialCode = value;
        }

        public string IsoCodeTwoLetter
        {
            get => this.isoCodeTwoLetter;
            set => this.isoCodeTwoLetter = value;
        }

        public string IsoCodeThreeLetter
        {
            get => this.isoCodeThreeLetter;
            set => this.isoCodeThreeLetter = value;
        }

        public string Name
        {
            get => this.name;
            set => this.name = value;
        }

        public string FlagImageName
        {
            get => this.flagImageName;
            set => this.flagImageName = value;
        }

        public CountryOptions Options
        {
            get => this.options;
            set => this.options = value;
        }

        public string CurrencyId
        {
            get => this.currencyId;
            set => this.currencyId = value;
        }

        public CurrencyFormatParams CurrencyFormat
        {
            get => this.currencyFormat;
            set => this.currencyFormat = value;
        }
    }
}
