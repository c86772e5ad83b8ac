/*
 * One account entry in a multi-account mandate request, identified by centre number, financial
 * account id, account id and contact.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitMultipleAccount
    {
        #region Public Properties

        public int CentreNumber { get; set; }

        public int PrimaryFinancialAccountId { get; set; }

        public string AccountId { get; set; }

        public string ContactId { get; set; }

        #endregion
    }
}
