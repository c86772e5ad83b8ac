using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    /// <summary>
    /// Result of validating bank details; BankData holds what the bank lookup found.
    /// </summary>
    public sealed class ValidationResponseDto
    {
        public bool? IsValid { get; set; }

        public List<ValidationErrorDto> Errors { get; set; }

        public BankDataDto BankData { get; set; }
    }
}
