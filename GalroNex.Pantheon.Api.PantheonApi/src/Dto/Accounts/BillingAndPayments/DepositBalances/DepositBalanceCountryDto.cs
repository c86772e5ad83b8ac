using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances
{
    /// <summary>
    /// A country with the centres where the account holds a deposit.
    /// </summary>
    public sealed class DepositBalanceCountryDto
    {
        public string IsoCodeThreeLetter { get; set; }

        public string Name { get; set; }

        public List<DepositBalanceLocationDto> DepositBalanceLocations { get; set; }
    }
}
