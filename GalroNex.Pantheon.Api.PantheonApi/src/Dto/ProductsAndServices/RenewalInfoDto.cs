/*
 * Holds a renewal status name and a renewal inventory name as plain strings.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public class RenewalInfoDto
    {
        public string InventorySaleRenewalStatusName { get; set; }
        public string RenewalInventoryName { get; set; }
    }
}
