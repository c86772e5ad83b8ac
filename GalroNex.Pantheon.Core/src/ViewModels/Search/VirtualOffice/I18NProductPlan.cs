namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    /// <summary>
    /// Keys used by ConfigureVirtualOfficePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class I18NProductPlan
    {
        public const string ConfigureVirtualOfficeDisclaimerText = nameof(ConfigureVirtualOfficeDisclaimerText);
        public const string Request_PriceLineItems = nameof(Request_PriceLineItems);
        public const string SelectedProductPlan = nameof(SelectedProductPlan);
        public const string TaxTypeToken = nameof(TaxTypeToken);
        public const string VirtualOffice = nameof(VirtualOffice);
        public const string VirtualOfficeDefinedTermAgreement = nameof(VirtualOfficeDefinedTermAgreement);
        public const string VirtualOfficeFirstMonthTotalPaymentDescription = nameof(VirtualOfficeFirstMonthTotalPaymentDescription);
        public const string VirtualOfficeFirstMonthTotalPaymentText = nameof(VirtualOfficeFirstMonthTotalPaymentText);
        public const string VirtualOfficeLongTermAgreement = nameof(VirtualOfficeLongTermAgreement);
        public const string VirtualOfficeProductNameToken = nameof(VirtualOfficeProductNameToken);
        public const string VirtualOfficeProductTaxTooltip = nameof(VirtualOfficeProductTaxTooltip);
        public const string VirtualOfficeProductTooltip = nameof(VirtualOfficeProductTooltip);
        public const string VirtualOfficeSubscriptionPriceToken = nameof(VirtualOfficeSubscriptionPriceToken);
    }
}
