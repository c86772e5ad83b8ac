using System.Linq;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services;

/// <summary>
/// Interacts with the auth0 api to handle various logout events.
/// </summary>
public interface ILogoutApi
{
    /// <summary>
    /// Requests an Auth0 logout url from the Pantheon API. This is in the form of Auth0's back channel logout.
    /// </summary>
    /// <param name="callbackUrl">url pantheon api should redirect Auth0 to after it's logout procedures have completed
    /// for this app.</param>
    /// <param name="redirectUrl">url Auth0 should redirect the app to following its logout procedures.</param>
    /// <param name="accessToken">token to associate with this logout request.</param>
    /// <param name="cancellationToken">The cancellation token for the API request.</param>
    /// <returns>The HTTP response message holding the logout url.</returns>
    [Get(Constants.PantheonEndPoints.LogoutUrl)]
    Task<HttpResponseMessage> GetLogoutUrl(string callbackUrl, string redirectUrl, string accessToken,
        CancellationToken cancellationToken);
}
