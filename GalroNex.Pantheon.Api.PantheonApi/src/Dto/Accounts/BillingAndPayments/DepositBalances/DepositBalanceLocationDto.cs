using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances
{
    /// <summary>
    /// Deposit held at one centre (Number is the centre number).
    /// </summary>
    public sealed class DepositBalanceLocationDto
    {
        public string Name { get; set; }

        public int Number { get; set; }

        public decimal DepositBalance { get; set; }

        public DateTime DepositBalanceDate { get; set; }

        public string CurrencyCode { get; set; }

        public string CurrencySymbol { get; set; }

        public bool HasRetainer { get; set; }

        public bool HasPartialRetainer { get; set; }

        public LastReturnOfRetainerRequestDto LastReturnOfRetainerRequest { get; set; }
    }
}
