/*
 * Display content for one product variant: its name, subtitle, description, icon code and name,
 * and its feature list.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductPlanContentDto
    {
        public int ProductVariantId { get; set; }
        public string Name { get; set; }
        public string Subtitle { get; set; }
        public string Description { get; set; }
        public string IconCode { get; set; }
        public string IconName { get; set; }
        /// <summary>
        /// A mutable List, unlike the IEnumerable collections in the pricing DTOs.
        /// </summary>
        public List<ProductPlanFeatureDto> ProductVariantFeatures { get; set; }
    }
}
