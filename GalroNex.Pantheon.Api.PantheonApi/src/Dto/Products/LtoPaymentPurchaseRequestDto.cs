/*
 * Purchase request: the shared base fields plus a preauthorization id and a RecoverVat flag.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class LtoPaymentPurchaseRequestDto : LtoPaymentBaseDto
    {
        public string PreAuthorizationId { get; set; }
        public bool RecoverVat { get; set; }
    }
}
