/*
 * Turns a decimal price into display text. FormatPrice finds the country by its three-letter code
 * in a country list fetched once from the remote service and kept in memory. It then formats the
 * price with that country's currency format and the currency's symbol. When the code is empty or
 * matches no country, it falls back to FormatValue, which rounds to two decimals under the current
 * culture and puts the symbol before or after the number.
 */
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

namespace GalroNex.Pantheon.Core.Common.Services;

/// <inheritdoc />
public class PriceDisplayService : IPriceDisplayService
{
    /// <summary>
    /// Remote service for country operations.
    /// </summary>
    private readonly ICountriesRemoteService _countriesRemoteService;

    /// <summary>
    /// In memory store for countries.
    /// </summary>
    private IEnumerable<Country> _countries;

    /// <summary>
    /// Creates a new instance of <see cref="PriceDisplayService"/>.
    /// </summary>
    /// <param name="countriesRemoteService">Remote service for country operations.</param>
    public PriceDisplayService(ICountriesRemoteService countriesRemoteService)
    {
        _countriesRemoteService = countriesRemoteService;
    }

    /// <inheritdoc />
    public async Task<string> FormatPrice(decimal price, Currency currency, string countryIsoCode, bool formatValueOnly = false, CancellationToken cancellationToken = default)
    {
        // With no country code there is no country format to use, so the culture-based fallback
        // applies.
        if (string.IsNullOrEmpty(countryIsoCode))
        {
            return FormatValue(currency, price, formatValueOnly);
        }

        // The match is an exact, case-sensitive comparison with IsoCodeThreeLetter. A failed fetch
        // yields an empty list, which also ends in the fallback below.
        var country = (await GetCountries(cancellationToken)).FirstOrDefault(c => c.IsoCodeThreeLetter == countryIsoCode);

        if (country is null)
        {
            return FormatValue(currency, price, formatValueOnly);
        }

        var numberFormatInfo = country.CurrencyFormat.ToNumberFormatInfo();
            
        // The symbol is set to empty when only the value is wanted or there is no currency. Trim
        // then removes any spacing the pattern kept around the missing symbol.
        if (!formatValueOnly && currency is not null)
        {
            numberFormatInfo.CurrencySymbol = currency.Symbol;
        }
        else
        {
            numberFormatInfo.CurrencySymbol = string.Empty;
        }

        return string.Format(numberFormatInfo, "{0:C}", price).Trim();
    }

    /// <summary>
    /// Gets or fetches the countries data.
    /// </summary>
    private async Task<IEnumerable<Country>> GetCountries(CancellationToken cancellationToken = default)
    {
        // Only a non-empty cached list is reused, so a failed or empty fetch is tried again on the
        // next call.
        if (_countries?.Any() == true)
        {
            return _countries;
        }

        var result = await _countriesRemoteService.GetCountries(cancellationToken);

        if (result.IsSuccessful)
        {
            _countries = result.Data;
            
            return _countries;
        }

        return Enumerable.Empty<Country>();
    }

    /// <summary>
    /// Formats the value for display.
    /// </summary>
    /// <param name="formatValueOnly">Returns only the formated value without the currency.</param>
    private string FormatValue(Currency currency, decimal value, bool formatValueOnly = false, int decimals = 2, CultureInfo cultureInfo = null)
    {
        var formatedValue = FormatValue(value, decimals, cultureInfo ?? CultureInfo.CurrentCulture);

        if (currency is null || formatValueOnly)
        {
            return formatedValue;
        }

        // For example, 2.345 with the symbol "€" not placed first rounds to 2.35 and gives "2.35€"
        // under a culture whose decimal separator is a dot.
        return currency.IsCurrencySymbolFirst
            ? currency.Symbol + formatedValue
            : formatedValue + currency.Symbol;
    }

    /// <summary>
    /// Formats the decimal value for display.
    /// </summary>
    private string FormatValue(decimal value, int decimals, CultureInfo cultureInfo)
    {
        return RoundValue(value, decimals)
            .ToString($"N{decimals}", cultureInfo);
    }

    /// <summary>
    /// Rounds the decimal value.
    /// </summary>
    private decimal RoundValue(decimal value, int decimals)
    {
        // Math.Round accepts only 0 to 28 decimals, so the count is clamped first: 30 becomes 28
        // and -1 becomes 0.
        decimals = Math.Max(0, Math.Min(decimals, 28));
        return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
    }
}
