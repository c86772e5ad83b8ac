namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences
{
    /// <summary>
    /// Keys used by UpdateInvoicePreferencesViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationKey
    {
        public const string AcceptUIAppearanceKey = "ConfirmButtonText";
        public const string AcceptUICommandKey = "ConfirmButtonText";
        public const string AvailableLanguagesKey = nameof(AvailableLanguagesKey);
        public const string CanChangeDeliveryMethodKey = "IsDeliveryMethodVisible";
        public const string CancelUIAppearanceKey = "CancelButtonText";
        public const string CancelUICommandKey = "CancelButtonText";
        public const string CentreIdKey = nameof(CentreIdKey);
        public const string CentreNameKey = nameof(CentreNameKey);
        public const string PickerParametersKey = nameof(PickerParametersKey);
        public const string Title = "Title";
        public const string TooltipIsVisibleKey = "IsBillingFrequencyVisible";
        public const string UpdatedInvoiceDetailsKey = nameof(UpdatedInvoiceDetailsKey);
    }
}
