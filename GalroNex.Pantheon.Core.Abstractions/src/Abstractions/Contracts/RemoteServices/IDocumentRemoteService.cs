using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Documents;
using GalroNex.Pantheon.Models.Models.Files;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for document listing and download. DownloadDocument locates the file by its id,
    /// while DownloadDocumentFromUrl takes a URL plus the file name to give the result. Neither
    /// download accepts a CancellationToken.
    /// </summary>
    public interface IDocumentRemoteService
    {
        /// <summary>
        /// Get the set of documents
        /// </summary>
        /// <param name="request">Documents Request</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Documents</returns>
        Task<ResponseData<DocumentsResponse>> GetDocuments(DocumentsRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Downloads the document from server
        /// </summary>
        /// <param name="documentId">Id of the document to download</param>
        /// <returns> document </returns>
        Task<ResponseData<FileData>> DownloadDocument(string documentId);

        /// <summary>
        /// Downloads the document from server
        /// </summary>
        /// <param name="documentFileName">Name of the document to download</param>
        /// <param name="documentUrl">URL of the document to download</param>
        /// <returns> document </returns>
        Task<ResponseData<FileData>> DownloadDocumentFromUrl(string documentFileName, string documentUrl);

        /// <summary>
        /// Get the set of document filters
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Document filters</returns>
        Task<ResponseData<IEnumerable<DocumentCentreFilter>>> GetDocumentFilters(CancellationToken cancellationToken = default);
    }
}
