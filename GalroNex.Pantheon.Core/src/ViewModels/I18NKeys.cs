namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by CentreDetailsPageViewModel, PersonalPaymentMethodsPageViewModel and ReviewCentreServicesPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class I18NKeys
    {
        public const string AddCentreToFavouritesAlreadyFavorited = nameof(AddCentreToFavouritesAlreadyFavorited);
        public const string CONFIRM = nameof(CONFIRM);
        public const string CONFIRM_REVIEW_CENTRES_TERMINATION_TEXT = nameof(CONFIRM_REVIEW_CENTRES_TERMINATION_TEXT);
        public const string CentreDetailsTitle = nameof(CentreDetailsTitle);
        public const string CreateCompanyAccountMessage = nameof(CreateCompanyAccountMessage);
        public const string CreateCompanyAccountTitle = nameof(CreateCompanyAccountTitle);
        public const string CreateCompanyAccountTitleSubHeadingOne = nameof(CreateCompanyAccountTitleSubHeadingOne);
        public const string INTERPOLATOR_NUMBER = nameof(INTERPOLATOR_NUMBER);
        public const string NEXT = nameof(NEXT);
        public const string SET_DEFAULT_CARD_SUCCSESS_TOAST_MESSAGE = nameof(SET_DEFAULT_CARD_SUCCSESS_TOAST_MESSAGE);
    }
}
