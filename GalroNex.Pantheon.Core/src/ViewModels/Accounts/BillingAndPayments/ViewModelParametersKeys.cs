namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// Keys used by AddPaymentMethodPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ViewModelParametersKeys
    {
        public const string AddingDifferentCardVisibility = nameof(AddingDifferentCardVisibility);
        public const string BillingAddressPageStatus = nameof(BillingAddressPageStatus);
        public const string IsFromMyAccount = nameof(IsFromMyAccount);
        public const string ParentPage = "PushPage";
        public const string ShowSaveAddressCheckBox = nameof(ShowSaveAddressCheckBox);
        public const string SupportedPaymentMethods = PagePaymentMethods.AvailablePaymentMethods;
    }
}
