using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances
{
    public sealed class LastReturnOfRetainerRequestDto
    {
        public DateTime? CreateDate { get; set; }

        public bool IsPartial { get; set; }
    }
}
