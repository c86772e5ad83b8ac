namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    /// <summary>
    /// Keys used by ReviewMembershipPurchasePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class AccessibilityConstants
    {
        public const string PURCHASE_REVIEW_AGREEMENT_TYPE_ID = nameof(PURCHASE_REVIEW_AGREEMENT_TYPE_ID);
        public const string PURCHASE_REVIEW_LOCATION_LABEL_ID = nameof(PURCHASE_REVIEW_LOCATION_LABEL_ID);
        public const string PURCHASE_REVIEW_PRODUCT_ID = nameof(PURCHASE_REVIEW_PRODUCT_ID);
        public const string PURCHASE_REVIEW_RENEWAL_LABEL_ID = nameof(PURCHASE_REVIEW_RENEWAL_LABEL_ID);
        public const string PURCHASE_REVIEW_START_DATE_LABEL_ID = nameof(PURCHASE_REVIEW_START_DATE_LABEL_ID);
    }
}
