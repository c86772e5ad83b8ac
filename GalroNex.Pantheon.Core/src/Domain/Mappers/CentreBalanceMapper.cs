/*
 * Maps a pay-centre-balance request to its API DTO and maps centre balance results from the API
 * back into models. Null input collections become empty sequences. The results come from deferred
 * Select calls rather than being copied into lists, so each enumeration maps them again.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;
using GalroNex.Pantheon.Models.Models.Transactions;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class CentreBalanceMapper
    {
        public static PayCentreBalanceRequestDto ToPayCentreBalanceRequestDto(this PayCentreBalanceRequest request)
        {
            if (request == null) return null;

            return new PayCentreBalanceRequestDto
            {
                CentreNumber = request.CentreNumber,
                PaymentCardId = request.PaymentCardId,
                FinancialAccountId = request.FinancialAccountId
            };
        }

        /// <summary>
        /// Each centre keeps only its number and name in a new CentreBase, and its online balances
        /// go through OnlineBalancesFromDto.
        /// </summary>
        public static IEnumerable<CentreOnlineBalance> ToCentreOnlineBalanceResponse(this IEnumerable<CentreOnlineBalanceDto> dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<CentreOnlineBalance>();
            }

            return dtos.Select(a => new CentreOnlineBalance
            {
                Centre = new CentreBase
                {
                    CentreNumber = a.Centre.CentreNumber,
                    Name = a.Centre.Name
                },
                OnlineBalances = OnlineBalancesFromDto(a.OnlineBalances),
                ValidationMessages = a.ValidationMessages
            });
        }

        /// <summary>
        /// Both the balance and the local balance of each entry are converted to prices with
        /// ToPrice.
        /// </summary>
        public static IEnumerable<OnlineBalance> OnlineBalancesFromDto(IEnumerable<OnlineBalanceDto> dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<OnlineBalance>();
            }

            return dtos.Select(a => new OnlineBalance
            {
                Balance = a.Balance.ToPrice(),
                LocalBalance = a.LocalBalance.ToPrice()
            });
        }
    }
}
