namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by WebAuthenticationPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class HttpConstants
    {
        public const string BadLogin = nameof(BadLogin);
        public const string GoodLogin = nameof(GoodLogin);
        public const string LoginQueryStringKey = nameof(LoginQueryStringKey);
    }
}
