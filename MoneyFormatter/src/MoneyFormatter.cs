namespace MoneyFormatter;

using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;

/// <summary>
/// Writes an amount of money in a currency the way a culture writes money: the culture gives the
/// separators, grouping and symbol position, the currency gives the symbol and the number of
/// decimals.
/// </summary>
public static class MoneyFormatter
{
    private static readonly ConcurrentDictionary<(string CurrencyCode, string Culture), Currency> Currencies = new();

    public static string Format(decimal amount, string currencyCode, MoneyFormattingOptions options = null)
    {
        var culture = options?.Culture ?? CultureInfo.CurrentCulture;
        var currency = Currencies.GetOrAdd((currencyCode ?? string.Empty, culture.Name), key => FindCurrency(key.CurrencyCode, culture));

        var format = (NumberFormatInfo)culture.NumberFormat.Clone();
        format.CurrencySymbol = currency.CurrencySymbol;
        format.CurrencyDecimalDigits = currency.NumberOfDecimals;
        return amount.ToString("C", format);
    }

    /// <summary>
    /// The culture's own region is asked first, then the regions of the same language, then any
    /// region using the currency. A code no region uses is written as its own symbol.
    /// </summary>
    private static Currency FindCurrency(string currencyCode, CultureInfo culture)
    {
        var candidates = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
            .OrderByDescending(c => c.Name == culture.Name)
            .ThenByDescending(c => c.TwoLetterISOLanguageName == culture.TwoLetterISOLanguageName)
            .ThenBy(c => c.Name, StringComparer.Ordinal);

        foreach (var candidate in candidates)
        {
            var region = new RegionInfo(candidate.Name);
            if (string.Equals(region.ISOCurrencySymbol, currencyCode, StringComparison.OrdinalIgnoreCase))
            {
                return new Currency(region.ISOCurrencySymbol, region.CurrencySymbol, (byte)candidate.NumberFormat.CurrencyDecimalDigits);
            }
        }

        return new Currency(currencyCode, currencyCode, (byte)culture.NumberFormat.CurrencyDecimalDigits);
    }
}
