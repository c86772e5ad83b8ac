/*
 * Bundles a termination quote: price, currency symbol, waiver flag, the enquiries covered, and
 * base price, product plan and continuity UI content objects.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Products;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class TerminationEnquiryResponseDto
    {
        public bool CustomerCanWaive { get; set; }
        /// <summary>
        /// Price is a plain double with no currency of its own; CurrencySymbol beside it supplies
        /// that.
        /// </summary>
        public double Price { get; set; }
        public string CurrencySymbol { get; set; }
        public string Description { get; set; }
        public IEnumerable<TerminationEnquiryDto> TerminationEnquiries { get; set; }
        public BasePriceDto BasePrice { get; set; }
        public ProductPlanResponseDto ProductPlanResponse { get; set; }
        public BusinessContinuityUiContentDto BusinessContinuityUiContent { get; set; }
    }
}
