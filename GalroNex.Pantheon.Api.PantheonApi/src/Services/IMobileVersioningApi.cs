using GalroNex.Pantheon.Api.PantheonApi.Dto.MobileVersioning;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services;

/// <summary>
/// Interacts with the mobile versioning api.
/// </summary>
public interface IMobileVersioningApi
{
    /// <summary>
    /// Retrieves the supported mobile version information.
    /// </summary>
    /// <returns>The task result contains the HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.GetSupportedVersion)]
    Task<HttpResponseMessage> GetSupportedVersion();
}
