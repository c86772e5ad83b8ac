using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Help;
using GalroNex.Pantheon.Models.Models.ReportIssue;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for the help question tree and raising questions. GetQuestionResponseTemplate is
    /// keyed by the int question id taken from the tree. RaiseQuestionAsync sends the request
    /// together with any attached files in a single call.
    /// </summary>
    public interface IHelpRemoteService
    {
        /// <summary>
        /// Get a list of questions for populating Q&A menu screens for both Home and Account pages
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>question tree.</returns>
        Task<ResponseData<QuestionTree>> GetQuestions(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get a message template and information about followup choices for a given question
        /// </summary>
        /// <param name="questionId">Question id.</param>
        /// <returns>question tree.</returns>
        Task<ResponseData<QuestionResponseTemplate>> GetQuestionResponseTemplate(int questionId);

        /// <summary>
        /// Raise a question
        /// </summary>
        /// <param name="raiseQuestionRequest">Raise question request</param>
        /// <param name="files">Attached file(s)</param>
        /// <returns>responsedata</returns>
        Task<ResponseData> RaiseQuestionAsync(RaiseQuestionRequest raiseQuestionRequest, IEnumerable<FileData> files);

        /// <summary>
        /// Send a product suggestion
        /// </summary>
        /// <param name="feedback">Suggestion text and contact consent</param>
        /// <returns>responsedata</returns>
        Task<ResponseData> SendFeedback(Feedback feedback);
    }
}
