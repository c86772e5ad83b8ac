namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents a request to Update a network device.
/// </summary>
public sealed class UpdateNetworkDeviceRequest
{
    /// <summary>
    /// Gets or sets the network device Id.
    /// </summary>
    public string NetworkDeviceId { get; set; }

    /// <summary>
    /// Gets or sets the MAC Address.
    /// </summary>
    public string MacAddress { get; set; }

    /// <summary>
    /// Gets or sets the Contact Id.
    /// </summary>
    public string ContactId { get; set; }

    /// <summary>
    /// Gets or sets the Name of the device.
    /// </summary>
    public string DeviceName { get; set; }
}
