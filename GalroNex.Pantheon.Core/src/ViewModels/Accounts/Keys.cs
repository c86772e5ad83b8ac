namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by EditCASettingsDetailsPageViewModel and InvoicePreferencesTooltipPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Keys
    {
        public const string CompanyName = nameof(CompanyName);
        // CallAnsweringSettingsPageViewModel sends the configuration, and reloads on return, under its own keys
        public const string ConciergeConfig = Parameters.Account.CurrentCcaConfiguration;
        public const string IsBillingFrequencyVisible = nameof(IsBillingFrequencyVisible);
        public const string IsDeliveryMethodVisible = nameof(IsDeliveryMethodVisible);
        public const string QuantityData = nameof(QuantityData);
        public const string QuestionData = nameof(QuestionData);
        public const string RefreshParentPage = Parameters.Common.UpdateList;
        public const string RefreshWebSite = nameof(RefreshWebSite);
        public const string Title = nameof(Title);
    }
}
