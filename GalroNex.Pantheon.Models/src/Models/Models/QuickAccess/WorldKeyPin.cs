namespace GalroNex.Pantheon.Models.Models.QuickAccess;

/// <summary>
/// Encapsulates Pin (Personal Identification Number).
/// </summary>
public sealed class WorldKeyPin
{
    /// <summary>
    /// Gets or sets the Pin (Personal Identification Number).
    /// </summary>
    public string Pin { get; set; } = default!;
}
