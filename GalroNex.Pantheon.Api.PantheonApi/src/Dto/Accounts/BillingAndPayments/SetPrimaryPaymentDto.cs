/*
 * Request body naming, by its CardId, the card to make primary.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class SetPrimaryPaymentDto
    {
        public string CardId { get; set; }
    }
}
