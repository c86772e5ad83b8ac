/*
 * Declares Refit calls that fetch the valid surveys and record a user's survey action.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Survey;
using Refit;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ISurveyApi
    {
        [Get("/Survey/valid-list")]
        Task<HttpResponseMessage> GetSurveysAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Although this is a POST, the action DTO is flattened into the query string and no body
        /// is sent.
        /// </summary>
        [Post("/Survey/user-action")]
        Task<HttpResponseMessage> SendSurveyActionAsync([Query] SurveyActionRequestDto surveyAction);
    }
}
