/*
 * Identifies one account in a multi-account mandate request by centre, primary financial account
 * id, and string account and contact ids.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitMultipleAccountDto
    {
        public int CentreNumber { get; set; }

        public int PrimaryFinancialAccountId { get; set; }

        public string AccountId { get; set; }

        public string ContactId { get; set; }

    }
}
