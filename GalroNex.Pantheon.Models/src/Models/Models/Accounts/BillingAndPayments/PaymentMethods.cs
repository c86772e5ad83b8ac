/*
 * Groups a payment method type with a card and a direct debit model; nothing here ties which of
 * the two is set to PaymentMethodType.
 */
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class PaymentMethods
    {
        public PaymentMethodType PaymentMethodType { get; set; }
        public PaymentCard PaymentCard { get; set; }
        public DirectDebitModel DirectDebit { get; set; }
    }
}
