namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 6 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Parameters
    {
        public const string CaptchaProvider = nameof(CaptchaProvider);
        public const string CentreNumber = "call-centre-id";
        public const string DYNAMIC_TYPE = "DirectDebitAccountType";
        public const string Email = nameof(Email);
        public const string EmailAddress = ParameterKeys.UserName;
        public const string Guest = nameof(Guest);
        public const string NAV_FROM = "PushPage";
        public const string LoginType = nameof(LoginType);
        public const string Name = nameof(Name);
        public const string Navigated = ParameterKeys.NavigateAfterRegistration;
        public const string PickerParameters = nameof(PickerParameters);
        public const string PolicyAccepted = nameof(PolicyAccepted);
        public const string PreserveOtpData = nameof(PreserveOtpData);
        public const string RegistrationStatus = nameof(RegistrationStatus);
        public const string SELECTED_ITEM = "DirectDebitCentre";
        internal static class Account
        {
            public const string AccountSettings = nameof(AccountSettings);
            public const string ContactConfigurationId = ParameterKeys.ContactId;
            public const string CurrentCcaConfiguration = nameof(CurrentCcaConfiguration);
            public const string UserId = CentreNumber;
            public const string UserName = Name;
        }
        internal static class Common
        {
            public const string UpdateList = nameof(UpdateList);
        }
        internal static class Navigation
        {
            public const string CentreInfo = nameof(CentreInfo);
            public const string IsLastProduct = nameof(IsLastProduct);
            public const string OrderId = nameof(OrderId);
            public const string ParkingProducts = nameof(ParkingProducts);
            public const string Products = nameof(Products);
            public const string SelectedProducts = nameof(SelectedProducts);
            public const string TerminationEnquiryResponse = nameof(TerminationEnquiryResponse);
        }
        internal static class Title
        {
            public const string ScreenTitle = "Title";
        }
        public const string CanSelectMultipleEntries = nameof(CanSelectMultipleEntries);
        public const string Subtitle = nameof(Subtitle);
        // the keys AccountCoordinator sends: ReviewCompanyDetailsPageViewModel and ConfirmationPopupPageViewModel read them under their own keys
        public const string BODY = GalroNex.Pantheon.Core.Common.ViewModels.Popups.ConfirmationPopupPageViewModel.MessageParameterKey;
        public const string BUTTON_TEXT = GalroNex.Pantheon.Core.Common.ViewModels.Popups.ConfirmationPopupPageViewModel.ConfirmButtonTextParameterKey;
        public const string COUNTRY_ISO_CODE = NavigationKeyNames.CountryCode;
        public const string NAVIGATION_TITLE = GalroNex.Pantheon.Core.Common.ViewModels.Popups.ConfirmationPopupPageViewModel.TitleParameterKey;
        public const string PERSONAL_INFORMATION = Search.Membership.PropConstants.OriginalCompanyDetails;
        public const string SECONDARY_BUTTON_TEXT = GalroNex.Pantheon.Core.Common.ViewModels.Popups.ConfirmationPopupPageViewModel.CancelButtonTextParameterKey;
    }
}
