namespace GalroNex.Pantheon.Models.Models.Profile;

/// <summary>
/// The ChangePasswordRequest type.
/// <example>ChangePasswordRequest changePasswordRequest = new ChangePasswordRequest { Email = "email@domain.com", OldPassword = "Password", NewPassword = "newPassword" };</example>
/// </summary>
public sealed class ChangePasswordRequest
{
    /// <summary>
    /// Gets or sets the Email.
    /// </summary>
    public string Email { get; set; } = default!;

    /// <summary>
    /// Gets or sets the OldPassword.
    /// </summary>
    public string OldPassword { get; set; } = default!;

    /// <summary>
    /// Gets or sets the NewPassword.
    /// </summary>
    public string NewPassword { get; set; } = default!;
}
