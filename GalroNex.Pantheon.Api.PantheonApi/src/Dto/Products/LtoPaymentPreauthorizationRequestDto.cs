/*
 * Preauthorization request: the shared base fields plus the card to preauthorize.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class LtoPaymentPreauthorizationRequestDto : LtoPaymentBaseDto
    {
        public LtoPaymentCardDto PaymentCard { get; set; }
    }
}
