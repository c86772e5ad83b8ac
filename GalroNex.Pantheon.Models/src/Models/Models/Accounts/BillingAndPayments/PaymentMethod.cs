
/*
 * Identifies a payment method by its type and an identifier string.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public class PaymentMethod
    {
        public PaymentMethodType PaymentMethodType { get; set; }

        public string PaymentMethodId { get; set; }
    }
}
