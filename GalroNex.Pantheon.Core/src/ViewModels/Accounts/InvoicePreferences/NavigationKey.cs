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
        public const string AvailableLanguagesKey = "CentreLanguageList";
        public const string CanChangeDeliveryMethodKey = "IsDeliveryMethodVisible";
        public const string CancelUIAppearanceKey = "CancelButtonText";
        public const string CancelUICommandKey = "CancelButtonText";
        public const string CentreIdKey = "CentreNumber";
        public const string CentreNameKey = "CentreName";
        public const string PickerParametersKey = "PickerParameters";
        public const string Title = "Title";
        public const string TooltipIsVisibleKey = "IsBillingFrequencyVisible";
        public const string UpdatedInvoiceDetailsKey = "PreferenceSelected";
    }
}
