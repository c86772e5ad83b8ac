namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    /// <summary>
    /// Keys used by SelectVirtualOfficePlanPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParameterKey
    {
        public const string Centre = nameof(Centre);
        public const string CountryCode = nameof(CountryCode);
        public const string FromExtension = nameof(FromExtension);
        public const string ProductIds = nameof(ProductIds);
        public const string ProductType = nameof(ProductType);
        public const string SelectedDate = nameof(SelectedDate);
        public const string SelectedPlan = nameof(SelectedPlan);
    }
}
