namespace GalroNex.Pantheon.Models.Models.Membership;

/// <summary>
/// Represents a selected brand to filter.
/// </summary>
public sealed class BrandFilter
{
    /// <summary>
    /// Gets or sets the brand Id.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the brand's description.
    /// </summary>
    public string Description { get; set; }
}
