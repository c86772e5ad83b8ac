namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents a set of network configuration.
/// </summary>
public sealed class NetworkConfiguration
{
    /// <summary>
    /// Gets or sets the ID.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets or set the Username.
    /// </summary>
    public string Username { get; set; }

    /// <summary>
    /// Gets or set the Password.
    /// </summary>
    public string Password { get; set; }

    /// <summary>
    /// Gets or sets the hotspot network name.
    /// </summary>
    public string NetworkName { get; set; }

    /// <summary>
    /// Gets or sets the Time Stamp the network network configuration related-data was last updated.
    /// </summary>
    public string TimeStamp { get; set; }
}
