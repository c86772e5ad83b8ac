/*
 * Holds the remaining contract's variant, agreement type and optional price entry.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class RemainingContractResponseDto
    {
        public int ProductVariantId { get; set; }
        public AgreementTypeRangeDto AgreementType { get; set; }
        public ProductPlanPricingDto? Price { get; set; }
    }
}
