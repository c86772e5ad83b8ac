namespace GalroNex.Pantheon.Models.Models.Profile;

/// <summary>
/// The ChangeEmailRequest type.
/// <example>var changeEmailRequest = new ChangeEmailRequest { OldEmail = "oldemail.com", NewEmail = "newemail@domain.com", Password = "Password" };</example>
/// </summary>
public sealed class ChangeEmailRequest
{
    /// <summary>
    /// Gets or sets the OldEmail.
    /// </summary>
    public string OldEmail { get; set; } = default!;

    /// <summary>
    /// Gets or sets the NewEmail.
    /// </summary>
    public string NewEmail { get; set; } = default!;

    /// <summary>
    /// Gets or sets the Password.
    /// </summary>
    public string Password { get; set; } = default!;

    /// <summary>
    /// Gets or sets the VerificationCode.
    /// </summary>
    public string VerificationCode { get; set; } = default!;
}
