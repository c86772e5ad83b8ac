namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Determines whether or not the username is available to be registered.
/// </summary>
public sealed class IsUsernameAvailableResponse
{
    /// <summary>
    /// Determines whether or not the username is available to be registered.
    /// </summary>
    public bool IsUsernameAvailable { get; set; }
}
