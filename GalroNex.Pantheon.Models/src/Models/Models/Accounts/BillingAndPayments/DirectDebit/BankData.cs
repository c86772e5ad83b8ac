/*
 * Holds a bank's identifying, location and contact details for direct debit as plain settable
 * properties with no validation; any string may be null, and the address uses the shared Address
 * type.
 */
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class BankData
    {
        public string SwiftCode { get; set; }

        public string Branch { get; set; }

        public string BankName { get; set; }

        public string Country { get; set; }

        public string AccountNumber { get; set; }

        public string BankCode { get; set; }

        public string BankBranchCode { get; set; }

        public Address BankAddress { get; set; }

        public string Email { get; set; }
    }
}
