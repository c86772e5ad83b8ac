/*
 * Filters a paged query for service details by centre, service category, active flag, date range
 * and contact ids. Paging fields come from PagedRequestDto.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    [Serializable]
    public sealed class ServiceDetailsRequestDto : PagedRequestDto
    {
        public int CentreNumber { get; set; }
        public int? ServiceCategoryId { get; set; }
        public bool? LoadAllRecords { get; set; }
        public bool? IsActive { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        /// <summary>
        /// This array sits beside the single ServiceCategoryId, and either can be null when unset.
        /// </summary>
        public int[] ServiceCategoryIds { get; set; }
        public IEnumerable<string> ContactIds { get; set; }
    }
}
