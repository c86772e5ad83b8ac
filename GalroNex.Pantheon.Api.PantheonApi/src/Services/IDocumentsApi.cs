/*
 * Refit client for documents: a filtered list, a download by id and the filter options for the
 * current user.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Documents;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IDocumentsApi
    {
        /// <summary>
        /// The filters go in the query string, and the continuation argument is sent as the
        /// X-Continuation header.
        /// </summary>
        [Get("/documents")]
        Task<HttpResponseMessage> GetDocuments([Query] DocumentsRequestDto documentsRequest, [Header("X-Continuation")] string continuationToken, CancellationToken cancellationToken = default);

        [Get("/documents/{documentId}/download")]
        Task<HttpResponseMessage> DownloadDocument(string documentId);

        [Get("/documents/filters/my")]
        Task<HttpResponseMessage> GetDocumentFilters(CancellationToken cancellationToken = default);
    }
}
