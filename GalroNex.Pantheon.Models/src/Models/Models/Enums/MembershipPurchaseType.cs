/*
 * States whether and how a membership can be bought, using base codes 0 to 8. Every later name
 * aliases either PurchaseNew, 1, or UpgradeExisting, 3.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    /// <summary>
    /// NotAvailable is zero, so an unset value offers no purchase.
    /// </summary>
    public enum MembershipPurchaseType
    {
        NotAvailable = 0,
        PurchaseNew = 1,
        BrandNotEligible = 2,
        UpgradeExisting = 3,
        NewMembershipVariant = 4,
        /// <summary>
        /// None is 5, not zero, so an unset value is NotAvailable.
        /// </summary>
        None = 5,
        AlreadyMember = 6,
        PaymentPaused = 7,
        PaymentIncomplete = 8,
        CanBuyNew = PurchaseNew,
        CanUpgrade = UpgradeExisting,
        BookingWithMembershipUpgradePurchase = UpgradeExisting,
        New = PurchaseNew,
        MembershipUpgradeNew = PurchaseNew,
        MembershipUpgradeExisting = UpgradeExisting,
        Reinstatement = UpgradeExisting,
        Purchase = PurchaseNew,
        Upgrade = UpgradeExisting
    }
}
