/*
 * Declares calls for feedback: fetching the issue categories, and submitting either an issue or a
 * contact-us request together with attached files.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.ReportIssue;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IReportIssueRemoteService
    {
        Task<ResponseData<IEnumerable<FeedbackCategory>>> GetCategoriesAsync(
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Attachments travel as FileData alongside the model. Only the category fetch accepts a
        /// cancellation token.
        /// </summary>
        Task<ResponseData> SubmitIssueAsync(Issue issue, IEnumerable<FileData> files);

        Task<ResponseData> ContactUsRequestAsync(ContactUsRequest contactUsRequest, IEnumerable<FileData> files);
    }
}
