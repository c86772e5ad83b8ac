/*
 * Holds the settings for formatting currency amounts: how many decimal digits to show, the decimal
 * and group separators, the group sizes, and the pattern numbers for negative and positive
 * amounts.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class CurrencyFormatParams
    {
        public int CurrencyDecimalDigits { get; set; }
        public string CurrencyDecimalSeparator { get; set; }
        public string CurrencyGroupSeparator { get; set; }
        public int[] CurrencyGroupSizes { get; set; }
        public int CurrencyNegativePatternNumber { get; set; }
        public int CurrencyPositivePatternNumber { get; set; }
    }
}
