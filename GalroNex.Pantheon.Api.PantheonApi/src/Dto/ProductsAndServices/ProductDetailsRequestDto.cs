/*
 * Filters a paged product details query by location and product type, with optional active,
 * terminable and date-range filters, and takes its paging fields from PagedRequestDto.
 */
using System;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public class ProductDetailsRequestDto : PagedRequestDto
    {
        public int LocationId { get; set; }
        public int ProductTypeId { get; set; }
        public bool? IsTerminable { get; set; }
        public bool? IsActive { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
    }
}
