namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 6 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Parameters
    {
        public const string CaptchaProvider = nameof(CaptchaProvider);
        public const string CentreNumber = nameof(CentreNumber);
        public const string DYNAMIC_TYPE = "DirectDebitAccountType";
        public const string Email = nameof(Email);
        public const string Guest = nameof(Guest);
        public const string NAV_FROM = "PushPage";
        public const string Name = nameof(Name);
        public const string PickerParameters = nameof(PickerParameters);
        public const string PolicyAccepted = nameof(PolicyAccepted);
        public const string PreserveOtpData = nameof(PreserveOtpData);
        public const string RegistrationStatus = nameof(RegistrationStatus);
        public const string SELECTED_ITEM = "DirectDebitCentre";
        internal static class Account
        {
            public const string AccountSettings = nameof(AccountSettings);
            public const string ContactConfigurationId = nameof(ContactConfigurationId);
            public const string CurrentCcaConfiguration = nameof(CurrentCcaConfiguration);
            public const string UserId = nameof(UserId);
            public const string UserName = nameof(UserName);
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
    }
}
