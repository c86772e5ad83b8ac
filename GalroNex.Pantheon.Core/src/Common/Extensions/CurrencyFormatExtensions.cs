/*
 * Maps app currency parameters to a NumberFormatInfo for .NET currency formatting; null input
 * gives null.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Common;
using DryIoc;
using System.Globalization;

namespace GalroNex.Pantheon.Core.Common.Extensions;

public static class CurrencyFormatExtensions
{

    public static NumberFormatInfo ToNumberFormatInfo(this CurrencyFormatParams currencyFormat)
    {
        if (currencyFormat is null) 
            return null;

        // Only the six currency fields are copied and the rest keep invariant defaults. For
        // example, 2 digits, separators "," and " ", group sizes [3] and positive pattern 3 format
        // 1234.5 with "C" as "1 234,50 ¤". Out-of-range patterns make the setters throw.
        return new NumberFormatInfo()
        {
            CurrencyDecimalDigits = currencyFormat.CurrencyDecimalDigits,
            CurrencyDecimalSeparator = currencyFormat.CurrencyDecimalSeparator,
            CurrencyGroupSeparator = currencyFormat.CurrencyGroupSeparator,
            CurrencyGroupSizes = currencyFormat.CurrencyGroupSizes,
            CurrencyNegativePattern = currencyFormat.CurrencyNegativePatternNumber,
            CurrencyPositivePattern = currencyFormat.CurrencyPositivePatternNumber
        };
    }
}
