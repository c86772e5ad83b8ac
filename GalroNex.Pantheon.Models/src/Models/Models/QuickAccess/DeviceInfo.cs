namespace GalroNex.Pantheon.Models.Models.QuickAccess;

/// <summary>
/// Holds information about a user's device.
/// </summary>
public sealed class DeviceInfo
{
    /// <summary>
    /// Gets or sets the public key.
    /// </summary>
    public string PublicKey { get; set; } = default!;

    /// <summary>
    /// Gets or sets the device ID.
    /// </summary>
    public int? DeviceId { get; set; }

    /// <summary>
    /// Gets or sets the operating system name.
    /// </summary>
    public string? Os { get; set; }

    /// <summary>
    /// Gets or sets the name of the device model.
    /// </summary>
    public string? Model { get; set; }

    /// <summary>
    /// Gets or sets the name of the device.
    /// </summary>
    public string? Name { get; set; }
}
