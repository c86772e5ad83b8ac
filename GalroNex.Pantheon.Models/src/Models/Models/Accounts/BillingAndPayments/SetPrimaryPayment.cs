/*
 * Carries only the identifier of the card to make primary.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class SetPrimaryPayment
    {
        public string CardId { get; set; }
    }
}
