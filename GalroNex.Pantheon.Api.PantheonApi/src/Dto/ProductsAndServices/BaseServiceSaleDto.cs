/*
 * Links one service sale id to its service id.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class BaseServiceSaleDto
    {
        public int ServiceSaleId { get; set; }
        public int ServiceId { get; set; }
    }
}
