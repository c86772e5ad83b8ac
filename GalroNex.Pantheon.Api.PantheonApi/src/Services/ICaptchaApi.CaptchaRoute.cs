/*
 * Declares one Refit GET call that fetches captcha provider details as a raw HttpResponseMessage.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    [Headers("Accept: application/json", "Content-Type: application/json")]
    public interface ICaptchaApi
    {
        [Get("/captcha")]
        Task<HttpResponseMessage> GetCaptchaProvider(CancellationToken cancellationToken);
    }
}
