using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Captcha;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for captcha remote service
    /// </summary>
    public interface ICaptchaRemoteService
    {
        /// <summary>
        /// Asynchronously gets Captcha provider
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response - ResponseData, containing <see cref="CaptchaProvider"/></returns>
        Task<ResponseData<CaptchaProvider>> GetCaptchaProvider(CancellationToken cancellationToken = default);
    }
}
