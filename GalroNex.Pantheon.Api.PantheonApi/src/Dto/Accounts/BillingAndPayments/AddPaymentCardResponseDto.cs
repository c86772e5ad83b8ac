/*
 * Result of adding a card: its id, the card itself, and a challenge flag with its URL.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class AddPaymentCardResponseDto
    {
        public int PaymentCardId { get; set; }

        public bool IsThreeDsChallenged { get; set; }

        public string ThreeDsChallengeUrl { get; set; }

        public PaymentCardDto PaymentCard { get; set; }
    }
}
