/*
 * Benefit comparison payload for one product type: variant id-name pairs and benefit categories,
 * with ProductType written by name.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductsBenefitsInfoDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public ProductTypeDto ProductType { get; set; }
        public IEnumerable<IdNamePairDto> ProductVariantIds { get; set; }
        public IEnumerable<ProductsBenefitsCategoryDto> ProductVariantBenefitCategories { get; set; }
    }
}
