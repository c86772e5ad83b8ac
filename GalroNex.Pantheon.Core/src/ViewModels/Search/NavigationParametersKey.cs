namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by MakeBookingPageViewModel.OtherLoadAndDeepLink: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParametersKey
    {
        public const string Centre = nameof(Centre);
    }
}
