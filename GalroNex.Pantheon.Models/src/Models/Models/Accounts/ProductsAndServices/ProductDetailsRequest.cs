/*
 * Filter for a paged product lookup by location and product type, with optional terminable, active
 * and date-range conditions.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    using System;

    public class ProductDetailsRequest : PagedRequest
    {
        #region Public Properties

        public int LocationId { get; set; }

        public int ProductTypeId { get; set; }

        public bool? IsTerminable { get; set; }

        /// <summary>
        /// Defaults to true, so a new request targets active products unless the caller sets false
        /// or null.
        /// </summary>
        public bool? IsActive { get; set; } = true;

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        #endregion Public Properties
    }
}
