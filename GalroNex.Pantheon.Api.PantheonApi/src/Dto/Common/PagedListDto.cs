/*
 * Wraps one page of results of any element type with its page position, page and item totals, a
 * continuation token and facet values.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public class PagedListDto<T>
    {
        public int Page { get; set; }

        public int PageSize { get; set; }

        public int TotalPages { get; set; }

        public int TotalCount { get; set; }

        public IEnumerable<T> Results { get; set; } = default!;

        public string ContinuationToken { get; set; } = default!;

        /// <summary>
        /// Maps each facet name to its list of string values.
        /// </summary>
        public Dictionary<string, List<string>> FacetResults { get; set; } = default!;
    }
}
