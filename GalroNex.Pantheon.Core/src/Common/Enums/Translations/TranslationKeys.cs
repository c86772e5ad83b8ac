namespace GalroNex.Pantheon.Core.Common.Enums.Translations
{
    /// <summary>
    /// Keys AddVirtualOfficePageViewModel reads through its static using: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TranslationKeys
    {
        public const string CentreAvailabilityRequestKey = "Request";
        public const string CentreKey = "Centre";
        public const string ItemsIconLPI = nameof(ItemsIconLPI);
        public const string ItemsIconMailHandling = nameof(ItemsIconMailHandling);
        public const string ItemsIconMobileOffice = nameof(ItemsIconMobileOffice);
        public const string ItemsIconPhoneAnswering = nameof(ItemsIconPhoneAnswering);
        public const string ItemsIconPrinting = nameof(ItemsIconPrinting);
        public const string ItemsIconReceptionServices = nameof(ItemsIconReceptionServices);
        public const string ItemsLabelLPI = nameof(ItemsLabelLPI);
        public const string ItemsLabelMailHandling = nameof(ItemsLabelMailHandling);
        public const string ItemsLabelMobileOffice = nameof(ItemsLabelMobileOffice);
        public const string ItemsLabelPhoneAnswering = nameof(ItemsLabelPhoneAnswering);
        public const string ItemsLabelPrinting = nameof(ItemsLabelPrinting);
        public const string ItemsLabelReceptionServices = nameof(ItemsLabelReceptionServices);
        public const string PreviousNavigationKey = nameof(PreviousNavigationKey);
        public const string SearchPageLocationEnterLabel = nameof(SearchPageLocationEnterLabel);
        public const string SelectedProductType = "ProductType";
        public const string VOCentre = "CountryIsoCodeThreeLetter";
    }
}
