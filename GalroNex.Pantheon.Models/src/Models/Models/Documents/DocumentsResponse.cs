using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Documents
{
    /// <summary>
    /// Represents a response for a documents query.
    /// </summary>
    public sealed class DocumentsResponse
    {
        /// <summary>
        /// Documents.
        /// </summary>
        public IEnumerable<DocumentModel> Documents { get; set; }

        /// <summary>
        /// Continuation token to be able to get more documents
        /// </summary>
        public string ContinuationToken { get; set; }
    }
}
