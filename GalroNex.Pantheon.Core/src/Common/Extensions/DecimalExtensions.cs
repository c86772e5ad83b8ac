/*
 * Formats prices as currency strings for display and wraps them in Unicode direction characters so
 * they render in the right order inside left-to-right or right-to-left text. Both overloads take
 * the culture from the given translator, or else from the shared one. They take the flow direction
 * from the given helper, or else from the shared one, so callers and tests can inject their own. A
 * null currency gives an empty string.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Common;
using MoneyFormatter;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class DecimalExtensions
    {
        /// <summary>
        /// Left-to-right mark placed on both sides of a price in left-to-right layouts.
        /// </summary>
        private const string LeftToRight = "\u200E";
        /// <summary>
        /// U+202A opens a left-to-right embedding that the pop character below closes, so in
        /// right-to-left layouts the amount's digits and symbol keep their order.
        /// </summary>
        private const string RightToLeftIsolate = "\u202A";
        private const string PopDirectionalUnicode = "\u202C";

        /// <summary>
        /// Formats the <see cref="decimal"/> by currency.
        /// </summary>
        /// <param name="price">The <see cref="decimal"/>.</param>
        /// <param name="currency">The <see cref="Currency"/> to format.</param>
        public static string ToPriceFormat(this decimal price, Currency currency, ITranslator translator = null, IFlowDirectionHelper flowDirectionHelper = null)
        {
            if (currency == null)
            {
                return string.Empty;
            }

            // The nullable overload below repeats this same sequence, so the two must be changed
            // together.
            var culture = (translator ?? Translator.Instance).CurrentCultureInfo;
            var formattedString = MoneyFormatter.MoneyFormatter.Format(price, currency.Id, new MoneyFormattingOptions { Culture = culture });
            return (flowDirectionHelper ?? FlowDirectionHelper.Instance).IsRightToLeft
                ? string.Concat(RightToLeftIsolate, formattedString, PopDirectionalUnicode)
                : string.Concat(LeftToRight, formattedString, LeftToRight);
        }

        /// <summary>
        /// Formats the <see cref="decimal"/> by currency.
        /// </summary>
        /// <param name="price">The <see cref="decimal"/>.</param>
        /// <param name="currency">The <see cref="Currency"/> to format.</param>
        public static string ToPriceFormat(this decimal? price, Currency currency, ITranslator translator = null, IFlowDirectionHelper flowDirectionHelper = null)
        {
            // A null price is shown as a zero amount rather than hidden; only a missing currency
            // yields an empty string.
            if (!price.HasValue)
            {
                price = decimal.Zero;
            }

            if (currency == null)
            {
                return string.Empty;
            }

            var culture = (translator ?? Translator.Instance).CurrentCultureInfo;
            var formattedString = MoneyFormatter.MoneyFormatter.Format(price.Value, currency.Id, new MoneyFormattingOptions { Culture = culture });
            return (flowDirectionHelper ?? FlowDirectionHelper.Instance).IsRightToLeft
                ? string.Concat(RightToLeftIsolate, formattedString, PopDirectionalUnicode)
                : string.Concat(LeftToRight, formattedString, LeftToRight);
        }
    }
}
