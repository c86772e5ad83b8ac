using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Models.Models.Profile;

/// <summary>
/// The Profile type.
/// </summary>
public sealed class Profile
{
    /// <summary>
    /// Gets or sets the Id.
    /// </summary>
    public string Id { get; set; } = default!;

    /// <summary>
    /// Gets or sets the Email.
    /// </summary>
    public string Email { get; set; } = default!;

    /// <summary>
    /// Gets or sets the PersonalName.
    /// </summary>
    public PersonalName PersonalName { get; set; } = new PersonalName();

    /// <summary>
    /// Gets or sets the default country code.
    /// </summary>
    public string CountryIsoCode { get; set; } = default!;
}
