/*
 * Carries edits to a stored payment card; the nullable expiry lets a request leave that date
 * unset, and billing details travel as one nested object.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class EditPaymentCardRequest
    {
        public string CardId { get; set; }

        public DateTime? CardExpiry { get; set; }

        public string CardHolder { get; set; }

        public string AgreementText { get; set; }

        public bool IsPrimary { get; set; }

        public bool IsCompanyCard { get; set; }

        public CardBillingAddressInfo CardBillingAddress { get; set; }
    }
}
