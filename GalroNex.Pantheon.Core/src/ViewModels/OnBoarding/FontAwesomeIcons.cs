namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by OnboardingPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class FontAwesomeIcons
    {
        public const string SchreddersInjury = nameof(SchreddersInjury);
        public const string Search = nameof(Search);
        public const string Yelp = nameof(Yelp);
    }
}
