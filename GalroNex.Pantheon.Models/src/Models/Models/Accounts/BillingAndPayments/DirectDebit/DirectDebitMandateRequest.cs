/*
 * Request body for a direct debit mandate on a single account and contact at one centre, tagged
 * with the country's ISO code.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitMandateRequest
    {
        #region Public Properties

        public int CentreNumber { get; set; }

        public string CountryIsoCode { get; set; }

        public string AccountId { get; set; }

        public string ContactId { get; set; }

        public DirectDebitMandate DirectDebit { get; set; }

        #endregion
    }
}
