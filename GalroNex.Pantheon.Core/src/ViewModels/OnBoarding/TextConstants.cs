namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by OnboardingPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TextConstants
    {
        public const string BOOK_BODY = nameof(BOOK_BODY);
        public const string BOOK_TITL = nameof(BOOK_TITL);
        public const string CONFIRM = nameof(CONFIRM);
        public const string FIND_BODY = nameof(FIND_BODY);
        public const string FIND_TITL = nameof(FIND_TITL);
        public const string TITLE_PLEASE_SELECT_LANGUAGE = nameof(TITLE_PLEASE_SELECT_LANGUAGE);
        public const string WHAT_BODY = nameof(WHAT_BODY);
        public const string WHAT_TITL = nameof(WHAT_TITL);
    }
}
