/*
 * Paged request for documents: a continuation token, centre numbers, an optional date range, a
 * document type, and the sort field and direction as strings.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Common.Models;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.Domain.Models.Documents
{
    public class DocumentsRequest : PagedRequest
    {
        public string ContinuationToken { get; set; }
        public IEnumerable<int> Centres { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public DocumentType DocumentType { get; set; }
        public string SortBy { get; set; }
        public string SortDirection { get; set; }
    }
}
