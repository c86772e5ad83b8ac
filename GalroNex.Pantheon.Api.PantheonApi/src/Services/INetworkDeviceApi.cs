using GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services;

/// <summary>
/// Sends the filter in the POST body; a non-null continuation token goes in the continuation header
/// to request the next page of devices, so callers pass the token from the previous response.
/// </summary>
public interface INetworkDeviceApi
{
    /// <summary>
    /// Gets network devices which are filtered by the parameters.
    /// </summary>
    /// <param name="networkDevicesRequest">The network devices request dto.</param>
    /// <param name="continuationToken">The continuation token.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    [Post(Constants.PantheonEndPoints.GetFilteredNetworkDevices)]
    Task<HttpResponseMessage> GetFilteredNetworkDevices([Body] NetworkDevicesRequestDto networkDevicesRequest,
        [Header(AcceptExtensions.AcceptContinuationTokenHeader)]
        string? continuationToken, CancellationToken cancellationToken);
}
