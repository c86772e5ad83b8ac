/*
 * Extends PaymentMethod with a second PaymentMethod held in PendingDefaultPaymentMethod.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class PaymentMethodValue : PaymentMethod
    {
        public PaymentMethod PendingDefaultPaymentMethod { get; set; }
    }
}
