/*
 * Holds the display data for one membership card as plain settable properties, with no logic or
 * validation.
 */
namespace GalroNex.Pantheon.Models.Models.Membership;

public sealed class MembershipCardItemModel
{
    public string CardNumber { get; set; }
    public string RegionName { get; set; }
    public bool Unlimited { get; set; }
    public int? ClassificationId { get; set; }
    public string NameOnCard { get; set; }
    public string BrandLogoUrl { get; set; }
    public string MembershipTypeNameOnCard { get; set; }
    /// <summary>
    /// Expiry is kept as text, and nothing here ties it to IsExpired; each is set separately.
    /// </summary>
    public string MembershipExpiry { get; set; }
    public bool IsExpired { get; set; }
    public bool ShowBenefits { get; set; }
    public string Brand { get; set; }
    public bool IsCta { get; set; }
}
