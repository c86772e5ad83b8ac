/*
 * Refit client with one GET that returns the captcha provider response unparsed, leaving the
 * status check and reading to the caller.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ICaptchaApi
    {
        [Get("/security/captchaProvider")]
        Task<HttpResponseMessage> GetCaptchaProvider(CancellationToken cancellationToken = default);
    }
}
