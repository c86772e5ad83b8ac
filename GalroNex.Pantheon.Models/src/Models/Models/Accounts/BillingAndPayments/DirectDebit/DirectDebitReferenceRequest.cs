/*
 * Identifies the centre, account and contact whose direct debit reference is being requested.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitReferenceRequest
    {
        #region Public Properties

        public int CentreNumber { get; set; }

        public string AccountId { get; set; }

        public string ContactId { get; set; }

        #endregion
    }
}
