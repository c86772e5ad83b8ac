namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by WebAuthenticationPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class WebAuthenticationConstants
    {
        public const string DopplerCallbackUrl = nameof(DopplerCallbackUrl);
        public const string Email = nameof(Email);
        public const string EmailPlaceholder = nameof(EmailPlaceholder);
        public const string LoginCallbackUrl = nameof(LoginCallbackUrl);
        public const string NavigationCallback = "/callback";
        public const string WebpageFinishedLoading = nameof(WebpageFinishedLoading);
    }
}
