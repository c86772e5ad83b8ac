/*
 * Converts deposit balance country DTOs into domain models. Each country's ISO code and name are
 * copied, and its locations are rebuilt as a list. Each location is stamped with its parent
 * country's ISO code, a balance formatted for its currency code, and a copy of its last
 * retainer-return request when one exists.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Common;
using DepositBalanceLocation = GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances.DepositBalanceLocation;
using DepositBalanceCountry = GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances.DepositBalanceCountry;
using LastReturnOfRetainerRequest = GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances.LastReturnOfRetainerRequest;



namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class DepositBalanceCountryMapper
    {
        /// <summary>
        /// The outer Select is deferred, so countries are mapped each time the result is
        /// enumerated. Each country's locations are materialized with ToList at that point.
        /// </summary>
        public static IEnumerable<DepositBalanceCountry> ToDepositBalanceCountry(
            this IEnumerable<DepositBalanceCountryDto> dtos)
        {
            if (dtos is null)
            {
                // A null input gives an empty sequence, so callers can enumerate the result
                // without a null check.
                return Enumerable.Empty<DepositBalanceCountry>();
            }

            // A location's CountryIsoCode comes from the enclosing country b, not from the
            // location DTO. DepositBalanceValue holds the raw DepositBalance passed through
            // ToPriceFormat.
            return dtos.Select(b => new DepositBalanceCountry
            {
                IsoCodeThreeLetter = b.IsoCodeThreeLetter,
                Name = b.Name,
                DepositBalanceLocations = b.DepositBalanceLocations.Select(a => new DepositBalanceLocation
                {
                    Name = a.Name,
                    Number = a.Number,
                    DepositBalance = a.DepositBalance,
                    DepositBalanceDate = a.DepositBalanceDate,
                    CurrencyCode = a.CurrencyCode,
                    CurrencySymbol = a.CurrencySymbol,
                    HasRetainer = a.HasRetainer,
                    HasPartialRetainer = a.HasPartialRetainer,
                    CountryIsoCode = b.IsoCodeThreeLetter,
                    DepositBalanceValue = a.DepositBalance.ToPriceFormat(new Currency {Id = a.CurrencyCode}),
                    LastReturnOfRetainerRequest = a.LastReturnOfRetainerRequest != null
                        ? new LastReturnOfRetainerRequest
                        {
                            CreateDate = a.LastReturnOfRetainerRequest?.CreateDate,
                            IsPartial = a.LastReturnOfRetainerRequest is { } a1
                                        && a.LastReturnOfRetainerRequest.IsPartial
                        }
                        : null
                }).ToList()
            });
        }
    }
}
