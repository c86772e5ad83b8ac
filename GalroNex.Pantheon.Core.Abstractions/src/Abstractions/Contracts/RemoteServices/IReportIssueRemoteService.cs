/*
 * Declares the remote calls behind issue reporting and contact requests: loading feedback
 * categories, and submitting an issue or a contact-us request along with its attached files.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.ReportIssue;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IReportIssueRemoteService
    {
        Task<ResponseData<IEnumerable<FeedbackCategory>>> GetCategoriesAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Only the category fetch accepts a cancellation token; neither submission does.
        /// </summary>
        Task<ResponseData> SubmitIssueAsync(Issue issue, IEnumerable<FileData> files);
        Task<ResponseData> ContactUsRequestAsync(ContactUsRequest contactUsRequest, IEnumerable<FileData> files);
    }
}
