/*
 * Names a benefit category and the benefits it groups.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductsBenefitsCategoryDto
    {
        public string Description { get; set; }
        public IEnumerable<ProductsBenefitsDto> Benefits { get; set; }
    }
}
