using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Models.Models.QuickAccess;

/// <summary>
/// Encapsulates access card details.
/// </summary>
public sealed class AccessCard
{
    /// <summary>
    /// Gets or sets the access card number.
    /// </summary>
    public string AccessCardNumber { get; set; } = default!;

    /// <summary>
    /// Gets or sets a value indicating whether the access card is active or not.
    /// </summary>
    public AccessCardStatus Status { get; set; }

    /// <summary>
    /// Gets or sets the previous access card number (before an update).
    /// </summary>
    public string? OldAccessCardNumber { get; set; }
}
