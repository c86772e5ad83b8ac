using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Logout API
    /// </summary>
    public interface ILogoutApi
    {
        /// <summary>
        /// API to perform the new logout flow as a GET request and returns the redirect url
        /// </summary>
        /// <param name="callbackUrl">Callback URL to Pantheon-mobile-API</param>
        /// <param name="redirectUrl">Redirect URL(return url) from mobile application</param>
        /// <param name="accessToken">Current access token needed for authorisation</param>
        /// <param name="cancellationToken">CancellationToken to cancel the transaction</param>
        /// <returns>The response object containing the URL</returns>
        [Get("/logout?CallbackUrl={callbackUrl}&RedirectUrl={redirectUrl}")]
        Task<HttpResponseMessage> GetLogoutUrl(string callbackUrl, string redirectUrl, [Header("X-Authorization")] string accessToken, CancellationToken cancellationToken = default);
    }
}
