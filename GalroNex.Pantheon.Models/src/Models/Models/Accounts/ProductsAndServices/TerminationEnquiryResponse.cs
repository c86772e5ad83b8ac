/*
 * Answer to a termination enquiry: a price with its currency symbol and description, whether the
 * customer can waive it, the enquiries it covers, and related base price, product plan and
 * business continuity content.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Products;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class TerminationEnquiryResponse
    {
        public bool CustomerCanWaive { get; set; }
        
        /// <summary>
        /// A plain double with the symbol held apart, so formatting the amount for display is left
        /// to the reader of this model.
        /// </summary>
        public double Price { get; set; }
        
        public string CurrencySymbol { get; set; }
        
        public string Description { get; set; }
        
        public IEnumerable<TerminationEnquiry> TerminationEnquiries { get; set; }
        
        public BasePrice BasePrice { get; set; }
        
        public ProductPlanResponse ProductPlan { get; set; }
        
        public BusinessContinuityUiContent BusinessContinuityUiContent { get; set; }
    }
}
