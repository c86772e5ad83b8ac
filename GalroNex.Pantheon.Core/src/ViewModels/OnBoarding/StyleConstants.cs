namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by OnboardingPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class StyleConstants
    {
        internal static class Color
        {
            public const string FontIconPantheonTransparent = nameof(FontIconPantheonTransparent);
            public const string Secondary = nameof(Secondary);
        }
    }
}
