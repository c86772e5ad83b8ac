/*
 * Wraps the survey API in the shared DataManagerBase execution path and turns its survey DTOs into
 * app models. Each API call runs through the inherited ExecuteAsync, which is built with the
 * execution policy and exception handler. Survey lists come back as DTOs, go through SurveyMapper
 * into SurveyModel items, and are rewrapped with the original message and status code. Banner
 * actions go the other way: the request model is mapped to a DTO just before the call.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Survey;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// A <see cref="DataManagerBase" /> class that implemets <see cref="ISurveyRemoteService" />.
    /// </summary>
    public sealed class SurveyRemoteService : DataManagerBase, ISurveyRemoteService
    {
        #region Data Members  

        /// <summary>
        /// API client used by both operations; it is set once in the constructor.
        /// </summary>
        private readonly ISurveyApi _surveyApi;

        #endregion


        #region Constructors  

        /// <summary>
        /// The policy and handler go only to the base class, which uses them when ExecuteAsync runs
        /// a call.
        /// </summary>
        public SurveyRemoteService(ISurveyApi surveyApi,
                                   IExecutionPolicy executionPolicy,
                                   IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _surveyApi = surveyApi;
        }

        #endregion


        #region ISurveyRemoteService Implementation  

        /// <summary>
        /// The cancellation token is only passed to the API call; the mapping steps after it do not
        /// check it.
        /// </summary>
        public async Task<ResponseData<IEnumerable<SurveyModel>>> GetSurveysForUserAsync(
            CancellationToken cancellationToken = default)
        {
            // The call runs through the base ExecuteAsync, which returns a response whose Data can
            // be null.
            ResponseData<IEnumerable<Api.PantheonApi.Dto.Survey.SurveyResponseDto>> response =
                await ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.Survey.SurveyResponseDto>>(
                    () => _surveyApi.GetSurveysAsync(cancellationToken));

            // When Data is null, the mapped Data below is null too rather than an empty list.
            IEnumerable<Api.PantheonApi.Dto.Survey.SurveyResponseDto>? responseData = response.Data;

            // Message and StatusCode are carried over unchanged, so callers see the API status on
            // the mapped result.
            var responseDataMappedToAppModels = new ResponseData<IEnumerable<SurveyModel>>
            {
                Data = responseData?.ToSurveyModelsEnumerable(),
                Message = response.Message,
                StatusCode = response.StatusCode
            };

            return new ResponseData<IEnumerable<SurveyModel>>(responseDataMappedToAppModels);
        }

        public async Task<ResponseData> SendUserSurveyBannerActionAsync(
            SurveyActionRequestModel request)
        {
            // The request is mapped when the delegate runs, so SurveyMapper turns its BannerAction
            // enum into a numeric string such as "2".
            return await ExecuteAsync(() => _surveyApi.SendSurveyActionAsync(
                request.ToSurveyActionRequestDto()));
        }

        #endregion
    }
}
