namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// Keys used by BenefitsViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationPropertiesConstants
    {
        public const string AddBackButtonToNavigationBar = nameof(AddBackButtonToNavigationBar);
        public const string AddCloseButton = nameof(AddCloseButton);
        public const string DisplayName = nameof(DisplayName);
        public const string Title = nameof(Title);
    }
}
