using GalroNex.Pantheon.Models.Constants;

namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents a set of criteria to query network devices.
/// </summary>
public sealed class NetworkDevicesRequest : PagedRequest
{
    /// <summary>
    /// Gets or sets the ContactId.
    /// </summary>
    public string ContactId { get; set; }

    /// <summary>
    /// Gets or sets the MAC Address.
    /// </summary>
    public string MacAddress { get; set; }

    /// <summary>
    /// Gets or sets what to sort by.
    /// </summary>
    public string SortBy { get; set; } = ResourceTable.NetworkDevices_SortBy_MacAddress;

    /// <summary>
    /// Gets or sets the Sorting Direction.
    /// </summary>
    public string SortDirection { get; set; }

    /// <summary>
    /// Gets or sets the continuation token to query for more data.
    /// </summary>
    public string ContinuationToken { get; set; }
}
