namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    /// <summary>
    /// Keys used by ProductConfirmationPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ProductConfirmationPage
    {
        public const string MessageConfirmationPageSubtitle = nameof(MessageConfirmationPageSubtitle);
        public const string MessageMembershipFeeAndPaymentTitle = nameof(MessageMembershipFeeAndPaymentTitle);
        public const string MessageMembershipProductDetailsTitle = nameof(MessageMembershipProductDetailsTitle);
        public const string MessageMembershipPurchasedToast = nameof(MessageMembershipPurchasedToast);
        public const string MessageUpgradeConfirmationPageSubtitle = nameof(MessageUpgradeConfirmationPageSubtitle);
        public const string MessageVirtualOfficeFeeAndPaymentTitle = nameof(MessageVirtualOfficeFeeAndPaymentTitle);
        public const string MessageVirtualOfficeProductDetailsTitle = nameof(MessageVirtualOfficeProductDetailsTitle);
    }
}
