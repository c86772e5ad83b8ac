using System.Net.Http;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Login API
    /// </summary>
    public interface ILoginApi
    {
        /// <summary>
        /// Switches a linked account for the contact.
        /// </summary>
        /// <param name="accountRequest">The request dto containing the access token and the account to switch to.</param>
        /// <returns>the new contact id and related token to continue the progress</returns>
        [Put("/login/token/switch")]
        Task<HttpResponseMessage> SwitchAccount([Body] SwitchAccountRequestDto accountRequest);

        /// <summary>
        /// API to refresh anonymous token
        /// </summary>
        /// <returns>Returns new anonymous token</returns>
        [Put("/login/token/refresh")]
        Task<HttpResponseMessage> RefreshToken();

        /// <summary>
        /// Gets an autologin URL to a given destination.
        /// </summary>
        /// <returns>A one time token may be returned</returns>
        [Post("/login/one-time-token")]
        Task<HttpResponseMessage> GetAutoLoginUrl(OneTimeTokenRequestDto tokenRequestParams);
    }
}
