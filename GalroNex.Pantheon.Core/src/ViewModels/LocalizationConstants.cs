namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by HomePageViewModel, ServiceDetailsPageViewModel and WebAuthenticationPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LocalizationConstants
    {
        public const string BlockHubTabNavigation = nameof(BlockHubTabNavigation);
        public const string ContactCentreTag = NavigationParameterKeys.Centre;
        public const string Description = "Message";
        public const string FavouritesLocationsAddingLimit = nameof(FavouritesLocationsAddingLimit);
        public const string FirstButtonText = "ConfirmButtonText";
        public const string LinkEndPatternSingleSpace = nameof(LinkEndPatternSingleSpace);
        public const string LinkStartPatternSingleSpace = nameof(LinkStartPatternSingleSpace);
        public const string NewLocationHasAddedAsFavourite = nameof(NewLocationHasAddedAsFavourite);
        public const string ParameterNavigationBack = nameof(ParameterNavigationBack);
        public const string SecondButtonText = "CancelButtonText";
        public const string SecondaryDescription = "SubMessage";
        public const string ServiceCenterNumberTag = nameof(ServiceCenterNumberTag);
        public const string Title = "Title";
        internal static class Auth
        {
            public const string AuthPageTitle = nameof(AuthPageTitle);
            public const string FailedToConnectToService = nameof(FailedToConnectToService);
            public const string WrongSecurityPinCode = nameof(WrongSecurityPinCode);
        }
        internal static class Registration
        {
            public const string EmailLoginFlow = nameof(EmailLoginFlow);
            public const string OpenEmailApp = nameof(OpenEmailApp);
            public const string RegistrationPageTitle = nameof(RegistrationPageTitle);
            public const string StaffLoginFlow = nameof(StaffLoginFlow);
        }
    }
}
