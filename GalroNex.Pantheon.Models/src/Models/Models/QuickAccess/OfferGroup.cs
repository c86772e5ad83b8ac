using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Benefits;

namespace GalroNex.Pantheon.Models.Models.QuickAccess;

/// <summary>
/// Holds a few simple information about a category of offers.
/// </summary>
public sealed class OfferGroup : List<PartnerOffer>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OfferGroup"/> class.
    /// </summary>
    /// <param name="offers">The collection of offers.</param>
    public OfferGroup(IEnumerable<PartnerOffer> offers)
        : base(offers)
    {
    }

    /// <summary>
    /// Gets or sets the category name.
    /// </summary>
    public string Name { get; set; } = default!;
}
