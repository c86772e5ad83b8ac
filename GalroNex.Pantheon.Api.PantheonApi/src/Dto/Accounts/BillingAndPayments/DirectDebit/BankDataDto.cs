/*
 * Holds a bank's details for a direct debit as settable strings, with the bank's postal address as
 * a nested AddressDto.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class BankDataDto
    {
        public string SwiftCode { get; set; }

        public string Branch { get; set; }

        public string BankName { get; set; }

        public string Country { get; set; }

        public string AccountNumber { get; set; }

        public string BankCode { get; set; }

        public string BankBranchCode { get; set; }

        /// <summary>
        /// Reuses the common AddressDto shape, so address fields match other account DTOs.
        /// </summary>
        public AddressDto BankAddress { get; set; }

        public string Email { get; set; }
    }
}
