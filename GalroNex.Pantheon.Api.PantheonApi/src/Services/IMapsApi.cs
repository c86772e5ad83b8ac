using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services;

/// <summary>
/// Provides methods for interacting with the Maps API endpoints.
/// </summary>
public interface IMapsApi
{
    /// <summary>
    /// Retrieves the map provider information asynchronously.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token for the API request.</param>
    /// <returns>The HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.GetMapProvider)]
    Task<HttpResponseMessage> GetMapProvider(CancellationToken cancellationToken);
}
