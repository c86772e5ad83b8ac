/*
 * Refit client for help content: the question list, a response template for each question, raising
 * a question with attachments, and sending feedback.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Help;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IHelpApi
    {
        [Get("/help/questions")]
        Task<HttpResponseMessage> GetQuestions(CancellationToken cancellationToken = default);

        /// <summary>
        /// The question id is put into the path, and the call takes no cancellation token.
        /// </summary>
        [Get("/help/questions/{questionId}/response-template")]
        Task<HttpResponseMessage> GetQuestionResponseTemplate(int questionId);

        /// <summary>
        /// Sent as multipart: the DTO becomes the questionInfo part, and each stream in attachments
        /// becomes its own attachments part. An empty sequence sends the question alone.
        /// </summary>
        [Multipart("----MyGreatBoundary")]
        [Post("/help/questions/raise")]
        Task<HttpResponseMessage> RaiseQuestionRequestAsync(
            [AliasAs("questionInfo")] QuestionRequestDto questionRequestDto,
            [AliasAs("attachments")] IEnumerable<StreamPart> attachments);

        /// <summary>
        /// The feedback DTO is serialized as the body, and there is no cancellation token.
        /// </summary>
        [Post("/help/feedback")]
        Task<HttpResponseMessage> SendFeedback([Body] FeedbackDto feedback);
    }
}
