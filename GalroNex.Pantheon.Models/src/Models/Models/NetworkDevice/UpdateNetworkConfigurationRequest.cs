namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents a request to update a network configuration.
/// </summary>
public sealed class UpdateNetworkConfigurationRequest
{
    /// <summary>
    /// Gets or sets the ID.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the Username.
    /// </summary>
    public string Username { get; set; }

    /// <summary>
    /// Gets or sets the Password.
    /// </summary>
    public string Password { get; set; }

    /// <summary>
    /// Gets or sets the Time Stamp the network network configuration related-data was last updated.
    /// </summary>
    public string TimeStamp { get; set; }
}
