using System;
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Models.Models.Profile;

/// <summary>
/// The SecurityPreferences type.
/// </summary>
public class SecurityPreferences
{
    /// <summary>
    /// Gets or sets the PrimaryEmail.
    /// </summary>
    public string PrimaryEmail { get; set; } = default!;

    /// <summary>
    /// Gets or sets the PhoneNumber.
    /// </summary>
    public string PhoneNumber { get; set; } = default!;

    /// <summary>
    /// Gets or sets the RecoveryEmail.
    /// </summary>
    public string RecoveryEmail { get; set; } = default!;

    /// <summary>
    /// Gets or sets the PreferredVerificationMethod.
    /// </summary>
    public PreferredVerificationMethod PreferredVerificationMethod { get; set; } = default!;

    /// <summary>
    /// Gets or sets the FirstLoggedInDate.
    /// </summary>
    public DateTime? FirstLoggedInDate { get; set; } = default!;

    /// <summary>
    /// Gets or sets the LastLoggedInDate.
    /// </summary>
    public DateTime? LastLoggedInDate { get; set; } = default!;

    /// <summary>
    /// Gets or sets the LinkedSocialAccount.
    /// </summary>
    public SocialAccount LinkedSocialAccount { get; set; } = default!;
}
