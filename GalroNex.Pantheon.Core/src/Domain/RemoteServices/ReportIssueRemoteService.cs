/*
 * Sends issue reports and contact requests, and fetches feedback categories, from a remote API
 * through the ExecuteAsync wrappers inherited from DataManagerBase, which get the execution policy
 * and exception handler passed to the constructor. Domain models are mapped to DTOs before each
 * call, and category results are mapped back to FeedbackCategory. Attached files are copied into
 * Refit ByteArrayPart entries for a multipart upload.
 */
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.ReportIssue;
using Refit;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class ReportIssueRemoteService : DataManagerBase, IReportIssueRemoteService
    {
        private readonly IReportIssueApi reportIssueApi;

        public ReportIssueRemoteService(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, IReportIssueApi reportIssueApi)
            : base(executionPolicy, exceptionHandler)
        {
            this.reportIssueApi = reportIssueApi;
        }

        public async Task<ResponseData<IEnumerable<FeedbackCategory>>> GetCategoriesAsync(CancellationToken cancellationToken = default)
        {
            // The second argument maps the returned DTO list into domain categories; the
            // cancellation token only reaches the API call.
            return await ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.Feedback.FeedbackCategoryDto>, IEnumerable<FeedbackCategory>>(() => reportIssueApi.GetCategoriesAsync(cancellationToken), MapperFunctions.ToFeedBackCategoryList);
        }

        public async Task<ResponseData> SubmitIssueAsync(Issue issue, IEnumerable<FileData> files)
        {
            var fileDto = new List<ByteArrayPart>();
            // The files argument is enumerated directly, so null throws, while an empty sequence
            // just sends no file parts.
            foreach (var file in files)
            {
                // Each file becomes one part that carries its bytes, file name and content type.
                fileDto.Add(new ByteArrayPart(file.Content, file.FileName, file.ContentType));
            }
            return await ExecuteAsync(() => reportIssueApi.SubmitIssueAsync(ReportIssueMapper.ToIssueDto(issue), fileDto));
        }

        public async Task<ResponseData> ContactUsRequestAsync(ContactUsRequest contactUsRequest, IEnumerable<FileData> files)
        {
            var fileDto = new List<ByteArrayPart>();
            // Builds the file parts the same way as SubmitIssueAsync.
            foreach (var file in files)
            {
                fileDto.Add(new ByteArrayPart(file.Content, file.FileName, file.ContentType));
            }
            return await ExecuteAsync(() => reportIssueApi.ContactUsRequestAsync(ReportIssueMapper.ToContactUsDto(contactUsRequest), fileDto));
        }
    }
}
