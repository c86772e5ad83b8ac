using System;

namespace GalroNex.Pantheon.Models.Models.Membership;

/// <summary>
/// Represents a group of Territories.
/// </summary>
public sealed class BusinessWorldRegion
{
    /// <summary>
    /// Gets or sets the Id of the region.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the Name of the region.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the Code of the region.
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the country should be shown.
    /// </summary>
    public bool? ShowCountry { get; set; }

    /// <summary>
    ///  Gets or sets the created date/time.
    /// </summary>
    public DateTime? CreateDate { get; set; }
}
