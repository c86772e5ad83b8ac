/*
 * Refit client with a single multipart upload of financial documentation.
 */
using System.Net.Http;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IFinancialDocumentationApi
    {
        /// <summary>
        /// Neither parameter has AliasAs, so the part names come from the parameter names. The DTO
        /// is serialized into its part, and the byte array supplies the file part.
        /// </summary>
        [Multipart("----MyGreatBoundary")]
        [Post("/FinancialDocumentation/upload-document")]
        Task<HttpResponseMessage> UploadFinancialDocumentation(
            UploadFinancialDocumentationRequestDto uploadDocumentRequest,
            ByteArrayPart file);
    }
}
