/*
 * Preauthorization result: whether a ThreeDs challenge was raised, the challenge URL, and the
 * preauthorization id.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class LtoPaymentPreauthorizationResponseDto
    {
        public bool IsThreeDsChallenged { get; set; }
        public string ThreeDsChallengeUrl { get; set; }
        public string PaymentPreauthorizationId { get; set; }
    }
}
