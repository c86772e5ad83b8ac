using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents a response for querying network devices.
/// </summary>
public sealed class NetworkDevicesResponse
{
    /// <summary>
    /// Gets or sets the collection of Network Devices.
    /// </summary>
    public IEnumerable<NetworkDevice> NetworkDevices { get; set; }

    /// <summary>
    /// Gets or sets the continuation token to query for more data.
    /// </summary>
    public string ContinuationToken { get; set; }
}
