/*
 * Pairs two BasePriceDto amounts, Balance and LocalBalance, and nothing here requires either to be
 * set.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public sealed class OnlineBalanceDto
    {
        public BasePriceDto Balance { get; set; }
        public BasePriceDto LocalBalance { get; set; }
    }
}
