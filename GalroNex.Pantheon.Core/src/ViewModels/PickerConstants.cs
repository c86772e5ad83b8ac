namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by BenefitsViewModel and CentreKeyContactsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PickerConstants
    {
        public const string IsMultiSelection = nameof(IsMultiSelection);
        public const string Item = GalroNex.Pantheon.Core.Consts.NavigationKeys.PickerParameters;
        public const string PickerParameters = nameof(PickerParameters);
        public const string PlaceholderText = nameof(PlaceholderText);
        public const string Searchable = nameof(Searchable);
        public const string TitleText = "Title";
        public const string UseThresholdLoading = nameof(UseThresholdLoading);
    }
}
