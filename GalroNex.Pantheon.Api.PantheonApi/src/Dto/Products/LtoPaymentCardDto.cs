/*
 * Card details nested in a preauthorization request: a provider reference, the centre, and a URL
 * for ThreeD status notifications.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class LtoPaymentCardDto
    {
        public string PaymentProviderReference { get; set; }
        public int CentreNumber { get; set; }
        public string ThreeDStatusNotificationUrl { get; set; }
    }
}
