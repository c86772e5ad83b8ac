/*
 * Availability result: an optional centre number and whether the availability is provisional.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductAvailabilityDto
    {
        public int? CentreNumber { get; set; }
        public bool IsProvisional { get; set; }
    }
}
