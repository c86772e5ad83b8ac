using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Help;
using GalroNex.Pantheon.Models.Models.ReportIssue;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for QA help remote service
    /// </summary>
    public interface IHelpRemoteService
    {
        /// <summary>
        /// Asynchronously gets questions tree for commommon help topics
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response - ResponseData, containing QuestionTree</returns>
        Task<ResponseData<QuestionTree>> GetQuestions(CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets question response template
        /// </summary>
        /// <param name="questionId">question Id</param>
        /// <returns>The async task wrapping an API response - ResponseData, containing QuestionResponseTemplate</returns>
        Task<ResponseData<QuestionResponseTemplate>> GetQuestionResponseTemplate(int questionId);
        
        /// <summary>
        /// Asynchronously raises a new question
        /// </summary>
        /// <param name="raiseQuestionRequest">Question details</param>
        /// <param name="files">File attachments</param>
        /// <returns>The async task wrapping an API response - ResponseData</returns>
        Task<ResponseData> RaiseQuestionAsync(RaiseQuestionRequest raiseQuestionRequest, IEnumerable<FileData> files);
    }
}
