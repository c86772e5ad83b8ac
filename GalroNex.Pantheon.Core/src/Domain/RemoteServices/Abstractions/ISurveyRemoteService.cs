/*
 * Declares two survey calls: fetching the surveys for the user, with optional cancellation, and
 * sending a survey banner action described by a SurveyActionRequestModel.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Survey;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface ISurveyRemoteService
    {
        Task<ResponseData<IEnumerable<SurveyModel>>> GetSurveysForUserAsync(CancellationToken cancellationToken = default);

        Task<ResponseData> SendUserSurveyBannerActionAsync(SurveyActionRequestModel request);
    }
}
