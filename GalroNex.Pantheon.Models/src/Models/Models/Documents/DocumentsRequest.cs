using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Documents
{
    /// <summary>
    /// Represents a request to search for documents.
    /// </summary>
    public sealed class DocumentsRequest : PagedRequest
    {
        /// <summary>
        /// Continuation token to get more documents.
        /// </summary>
        public string ContinuationToken { get; set; }

        /// <summary>
        /// Centres to filter documents.
        /// </summary>
        public IEnumerable<int> Centres { get; set; }

        /// <summary>
        /// From date.
        /// </summary>
        public DateTime? FromDate { get; set; }

        /// <summary>
        /// To date.
        /// </summary>
        public DateTime? ToDate { get; set; }

        /// <summary>
        /// Type of the DocumentType.
        /// </summary>
        public DocumentType DocumentType { get; set; }

        /// <summary>
        /// Field to sort by.
        /// </summary>
        public string SortBy { get; set; }

        /// <summary>
        /// Direction to sort by.
        /// </summary>
        public string SortDirection { get; set; }
    }
}
