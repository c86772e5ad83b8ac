/*
 * Paged query for services at a centre, narrowed by category, contacts and a date range. IsActive
 * starts as true rather than null, so callers who want other records must change it.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class ServiceDetailsRequest : PagedRequest
    {
        public int CentreNumber { get; set; }

        public int? ServiceCategoryId { get; set; }
        
        public bool? LoadAllRecords { get; set; }
        
        public bool? IsActive { get; set; } = true;

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public int[] ServiceCategoryIds { get; set; }

        public IEnumerable<string> ContactIds { get; set; }
    }
}
