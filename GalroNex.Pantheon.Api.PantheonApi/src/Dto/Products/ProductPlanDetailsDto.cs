/*
 * Describes one product plan for JSON via Newtonsoft.Json: term limits, image, content, a pricing
 * list and options per agreement type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductPlanDetailsDto
    {
        public int ProductVariantId { get; set; }
        public int MinimumTerm { get; set; }
        public int MaxiumumTerm { get; set; }
        public string? ImageUrl { get; set; }
        /// <summary>
        /// StringEnumConverter reads and writes the enum by member name; if the JSON omits it,
        /// SemiAnnualRange remains.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public AgreementTypeRangeDto AgreementType { get; set; } = AgreementTypeRangeDto.SemiAnnualRange;
        public ProductPlanContentDto? ProductVariantContent { get; set; }
        public List<ProductPlanPricingDto>? ProductVariantPricings { get; set; }
        public List<ProductPlanOptionDto>? Options { get; set; }
    }
}
