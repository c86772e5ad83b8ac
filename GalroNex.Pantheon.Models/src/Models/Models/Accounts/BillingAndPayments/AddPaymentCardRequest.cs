/*
 * Holds the inputs for adding a payment card as plain settable properties; nothing here checks
 * them or links them to each other.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class AddPaymentCardRequest
    {
        public string PaymentProviderReference { get; set; }

        public bool IsPrimary { get; set; }

        public bool IsCompanyCard { get; set; }

        public string AgreementText { get; set; }

        /// <summary>
        /// Nullable, so a request can leave the centre unset.
        /// </summary>
        public int? CentreNumber { get; set; }

        public string ContactId { get; set; }

        public bool IsSinglePay { get; set; }

        public int TransactionId { get; set; }
    }
}
