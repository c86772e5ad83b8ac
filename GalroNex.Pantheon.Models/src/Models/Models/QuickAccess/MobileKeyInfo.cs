namespace GalroNex.Pantheon.Models.Models.QuickAccess;

/// <summary>
/// Encapsulates mobile key and device Id data.
/// </summary>
public sealed class MobileKeyInfo
{
    /// <summary>
    /// Gets or sets the mobile key.
    /// </summary>
    public string MobileKey { get; set; } = default!;

    /// <summary>
    /// Gets or sets the device Id.
    /// </summary>
    public int DeviceId { get; set; }
}
