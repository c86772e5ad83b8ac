/*
 * Pairs two independent flags for billing address info, whether it is required and whether it was
 * provided, with the address itself.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public class PaymentCardAddressOptions
    {
        public bool IsBillingAddressInfoRequired { get; set; }
        public bool IsBillingAddressInfoProvided { get; set; }
        
        public CardBillingAddressInfo CardBillingAddress { get; set; }
    }
}
