using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Documents;
using GalroNex.Pantheon.Models.Models.Documents;
using GalroNex.Pantheon.Models.Models.Files;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for documents remote service
    /// </summary>
    public interface IDocumentRemoteService
    {
        /// <summary>
        /// Asynchronously gets financial documentation
        /// </summary>
        /// <param name="request">Parameters to filter documents list</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing collection of <see cref="DocumentsResponse"/></returns>
        Task<ResponseData<DocumentsResponse>> GetDocuments(DocumentsRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Downloads document and returns base64 string.
        /// </summary>
        /// <param name="documentId">Document Id</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="FileData"/></returns>
        Task<ResponseData<FileData>> DownloadDocument(string documentId);

        /// <summary>
        /// Asynchronously gets distinct Documents categories added for providing an option to filter documents list.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing collection of <see cref="DocumentCentreFilter"/></returns>
        Task<ResponseData<System.Collections.Generic.IEnumerable<DocumentCentreFilter>>> GetDocumentFilters(CancellationToken cancellationToken = default);
    }
}
