/*
 * Declares remote survey calls: fetching the user's surveys, which takes no user argument, and
 * reporting what the user did with a survey banner.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Survey;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface ISurveyRemoteService
    {
        Task<ResponseData<IEnumerable<SurveyModel>>> GetSurveysForUserAsync(CancellationToken cancellationToken = default);
        Task<ResponseData> SendUserSurveyBannerActionAsync(SurveyActionRequestModel request);
    }
}
