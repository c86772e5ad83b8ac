/*
 * Fetches the captcha provider from the remote captcha API and turns the returned DTO into the
 * domain model by passing the API call and a mapper to the inherited ExecuteAsync, whose base
 * class is built with the injected execution policy and exception handler.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Captcha;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Captcha;
using System.Threading;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class CaptchaRemoteService : DataManagerBase, ICaptchaRemoteService
    {
        private readonly ICaptchaApi _captchaApi;

        /// <summary>
        /// The policy and handler go only to the base class; this class keeps just the API client.
        /// </summary>
        public CaptchaRemoteService(ICaptchaApi captchaApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _captchaApi = captchaApi;
        }

        public async Task<ResponseData<CaptchaProvider>> GetCaptchaProvider(CancellationToken cancellationToken = default)
        {
            // The API call is passed as a lambda rather than invoked here, so ExecuteAsync decides
            // when to start it, and the lambda captures the cancellation token.
            var result = await ExecuteAsync<CaptchaProviderDto, CaptchaProvider>(
                () => _captchaApi.GetCaptchaProvider(cancellationToken),
                MapperFunctions.ToCaptchaProvider);

            return result;
        }
    }
}
