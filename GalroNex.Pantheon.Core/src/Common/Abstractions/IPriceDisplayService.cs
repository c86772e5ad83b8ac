using GalroNex.Pantheon.Models.Models.Common;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Abstractions;

/// <summary>
/// A service that contains helper methods for formatting prices
/// </summary>
public interface IPriceDisplayService
{
    /// <summary>
    /// Formats a given price.
    /// </summary>
    /// <param name="price">The price decimal value.</param>
    /// <param name="currency">The currency.</param>
    /// <param name="countryIsoCode">The three-letter ISO code of the country.</param>
    /// <param name="formatValueOnly">If true, the currency symbol is left out.</param>
    /// <returns>The formated price.</returns>
    Task<string> FormatPrice(decimal price, Currency currency, string countryIsoCode, bool formatValueOnly = false, CancellationToken cancellationToken = default);
}
