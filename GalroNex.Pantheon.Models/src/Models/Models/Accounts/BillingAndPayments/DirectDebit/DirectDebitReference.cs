/*
 * Links a mandate reference to the contact and centre it belongs to.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitReference
    {
        #region Public Properties

        public string MandateReference { get; set; }
        public string ContactId { get; set; }
        public int CentreNumber { get; set; }

        #endregion
    }
}
