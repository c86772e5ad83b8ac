/*
 * Adds document-type, sorting, date-range and centre filters to the shared paging parameters for a
 * documents query.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto
{
    public class DocumentsRequestDto : PagedRequestDto
    {
        public string DocumentType { get; set; }
        
        public string SortBy { get; set; }
        
        public string SortDirection { get; set; }
        
        public DateTime? FromDate { get; set; }
        
        public DateTime? ToDate { get; set; }
        
        /// <summary>
        /// Refit's Multi format repeats the key for each centre, e.g. Centres=1&amp;Centres=2,
        /// rather than joining the values into one parameter.
        /// </summary>
        [Query(CollectionFormat.Multi)]
        public IEnumerable<int> Centres { get; set; }
    }
}
