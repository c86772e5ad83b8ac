/*
 * Pairs a product variant and agreement type with a nullable price list; AgreementType has no
 * converter attribute here.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductPlanOptionDto
    {
        public int ProductVariantId { get; set; }
        public AgreementTypeRangeDto AgreementType { get; set; }
        public List<ProductPlanPricingDto>? Prices { get; set; }
    }
}
