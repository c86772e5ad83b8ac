namespace GalroNex.Pantheon.Models.Models.Products;

/// <summary>
/// Holds details of a pending package change.
/// </summary>
public sealed class ConfirmAmendRequest
{
    /// <summary>
    /// Gets or sets the new product variant ID.
    /// </summary>
    public int ProductVariantId { get; set; }

    /// <summary>
    /// Gets or sets the new product range.
    /// </summary>
    public AgreementTypeRange AgreementType { get; set; }

    /// <summary>
    /// Gets or sets the agreement duration in days.
    /// </summary>
    public int ProductUsageDays { get; set; }

    /// <summary>
    /// Gets or sets the centre number that the upgrade/downgrade pertains to.
    /// </summary>
    public int CentreNumber { get; set; }
}
