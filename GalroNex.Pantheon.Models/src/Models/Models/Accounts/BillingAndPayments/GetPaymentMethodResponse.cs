/*
 * Holds a payment method as a card or a direct debit and exposes whichever one is set, along with
 * its id.
 */
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class GetPaymentMethodResponse
    {
        public PaymentMethodType PaymentMethodType { get; set; }

        public PaymentCard PaymentCard { get; set; }

        public DirectDebitModel DirectDebit { get; set; }

        /// <summary>
        /// The card wins when both are set; returns null when neither is, which GetId passes on as
        /// a null id.
        /// </summary>
        public IPaymentItem GetAvailablePaymentItem()
        {
            if (PaymentCard == null)
            {
                return DirectDebit;
            }

            return PaymentCard;
        }

        public string GetId()
        {
            return GetAvailablePaymentItem()?.Id;
        }
    }
}
