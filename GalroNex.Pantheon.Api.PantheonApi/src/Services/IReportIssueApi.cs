/*
 * Declares Refit calls that read feedback categories and that send feedback or issues as multipart
 * forms.
 */
using Refit;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IReportIssueApi 
    {
        [Get("/feedback/categories")]
        Task<HttpResponseMessage> GetCategoriesAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// With [Multipart], each parameter becomes a form part. The DTO is serialised into one
        /// part and each ByteArrayPart adds another, so an empty attachments sequence sends only
        /// the DTO.
        /// </summary>
        [Multipart]
        [Post("/feedback/submit")]
        Task<HttpResponseMessage> ContactUsRequestAsync(
            ContactUsDto feedbackInfo,
            IEnumerable<ByteArrayPart> attachments
        );

        [Multipart]
        [Post("/issues")]
        Task<HttpResponseMessage> SubmitIssueAsync(
            IssueDto issue,
            IEnumerable<ByteArrayPart> attachments
        );
    }
}
