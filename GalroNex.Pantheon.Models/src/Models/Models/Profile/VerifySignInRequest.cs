namespace GalroNex.Pantheon.Models.Models.Profile;

/// <summary>
/// The VerifySignInRequest type.
/// </summary>
public sealed class VerifySignInRequest
{
    /// <summary>
    /// Gets or sets the Email.
    /// </summary>
    public string Email { get; set; } = default!;

    /// <summary>
    /// Gets or sets the Password.
    /// </summary>
    public string Password { get; set; } = default!;
}
