namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Determines whether Priority Internet is enabled for a specific network device or not.
/// </summary>
public sealed class IsPriorityInternetEnabledResponse
{
    /// <summary>
    /// True if Priority Internet has been enabled, false otherwise.
    /// </summary>
    public bool IsPiEnabled { get; set; }
}
