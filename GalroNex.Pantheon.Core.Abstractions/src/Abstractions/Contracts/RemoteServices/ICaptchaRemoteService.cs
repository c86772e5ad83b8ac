/*
 * Remote service contract with one call, which fetches the captcha provider wrapped in a
 * ResponseData and takes an optional cancellation token.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Captcha;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface ICaptchaRemoteService
    {
        Task<ResponseData<CaptchaProvider>> GetCaptchaProvider(CancellationToken cancellationToken = default);
    }
}
