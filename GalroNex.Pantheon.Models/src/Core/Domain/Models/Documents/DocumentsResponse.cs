/*
 * One batch of documents plus a continuation token that a DocumentsRequest can carry.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.Models.Documents
{
    public class DocumentsResponse
    {
        public IEnumerable<DocumentModel> Documents { get; set; }
        public string ContinuationToken { get; set; }
    }
}
