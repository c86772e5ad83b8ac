/*
 * Carries the inputs for creating a card against an invoice: return, expiry and error URLs, a
 * payment provider, a billing address and a flag for saving the card.
 */
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Models.Models.Invoices
{
    public sealed class InvoiceCreateCardRequest
    {
        public string ReturnUrl { get; set; }

        public string ExpiryUrl { get; set; }

        public string ErrorUrl { get; set; }

        public PaymentProviderType PaymentProviderType { get; set; }  

        public CardBillingAddressInfo BillingAddressInfo { get; set; }

        public bool SaveForFutureUse { get; set; }
    }
}
