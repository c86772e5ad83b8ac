/*
 * Reports an added card as both its numeric id and a full card object.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class AddPaymentCardResponse
    {
        public int PaymentCardId { get; set; }

        public PaymentCard PaymentCard { get; set; }
    }
}
