namespace GalroNex.Pantheon.Models.Models.Profile;

/// <summary>
/// The SocialAccount type.
/// </summary>
public class SocialAccount
{
    /// <summary>
    /// Gets or sets the ProviderName.
    /// </summary>
    public string ProviderName { get; set; } = default!;
}
