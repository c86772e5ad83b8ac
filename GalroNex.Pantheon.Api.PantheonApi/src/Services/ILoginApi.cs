using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services;

/// <summary>
/// Interacts with the login api to handle various login events.
/// </summary>
public interface ILoginApi
{
    /// <summary>
    /// Invokes the login-api endpoint for swapping the users company.
    /// </summary>
    /// <param name="accountRequest">Contains the account info sent to the endpoint.</param>
    /// <returns>The result of the endpoint.</returns>
    [Get(Constants.PantheonEndPoints.SwitchAccount)]
    Task<HttpResponseMessage> SwitchAccount([Body] SwitchAccountRequestDto accountRequest);

    /// <summary>
    /// Gets a new token from the Saml token refresh endpoint.
    /// </summary>
    /// <remarks>There is no need to include the refresh token, as it will be sent in the cookie.</remarks>
    /// <returns>The HTTP response message holding the refresh token response.</returns>
    [Post(Constants.PantheonEndPoints.RefreshToken)]
    Task<HttpResponseMessage> RefreshToken();

    /// <summary>
    /// Returns the endpoint for one time token login.
    /// </summary>
    /// <param name="tokenRequestParams">Contains the request parameters for the request.</param>
    /// <returns>The HTTP response message holding the generated token and login endpoint.</returns>
    [Post(Constants.PantheonEndPoints.AutoLoginUrl)]
    Task<HttpResponseMessage> GetAutoLoginUrl([Body] OneTimeTokenRequestDto tokenRequestParams);
}
