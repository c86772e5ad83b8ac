/*
 * Bundles a centre with its online balances and validation messages; neither sequence has a
 * default, so both start null.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;

public sealed class CentreOnlineBalanceDto
{
    public IEnumerable<string> ValidationMessages { get; set; }
    public IEnumerable<OnlineBalanceDto> OnlineBalances { get; set; }
    public CentreBaseDto Centre { get; set; }
}
