namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 11 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParameterKeys
    {
        public const string BusinessSavings = nameof(BusinessSavings);
        public const string Centre = nameof(Centre);
        public const string CentreNumber = nameof(CentreNumber);
        public const string IsOpsCentre = nameof(IsOpsCentre);
        public const string LoginType = nameof(LoginType);
        public const string MembershipPurchaseType = nameof(MembershipPurchaseType);
        public const string MembershipSelectedStartDate = NavigationParameter.VIRTUAL_OFFICE_DATE;
        public const string Message = "Message";
        public const string NavigationSource = nameof(NavigationSource);
        public const string OnboardingPageCurrentPosition = nameof(OnboardingPageCurrentPosition);
        public const string OrderId = nameof(OrderId);
        public const string PaginatedRequestKey = nameof(PaginatedRequestKey);
        public const string ParameterKeyBacsPaymentItemViewModel = nameof(ParameterKeyBacsPaymentItemViewModel);
        public const string ParameterKeyCardPaymentItemViewModel = nameof(ParameterKeyCardPaymentItemViewModel);
        public const string ParameterMakeDefaultNavigation = nameof(ParameterMakeDefaultNavigation);
        public const string Picker = "PickerParameters";
        public const string PickerParameters = nameof(PickerParameters);
        public const string PlaceholderText = nameof(PlaceholderText);
        public const string PlanPrice = NavigationParameter.PRODUCT_PRICE_RATES;
        public const string ProductType = nameof(ProductType);
        public const string ReloadCentre = nameof(ReloadCentre);
        public const string RestoreState = nameof(RestoreState);
        public const string SelectedContact = "Contact";
        public const string SelectedMembershipPlan = NavigationParameter.PRODUCT_NAME;
        public const string SelectedProduct = "SelectedPlan";
        public const string VirtualOfficeBenefits = NavigationParameter.PRODUCT_DETAILS_ITEMS;
        internal static class Assistant
        {
            public const string IAmAssistantNeeded = nameof(IAmAssistantNeeded);
        }
        internal static class Confirmation
        {
            public const string CancelButtonText = "CancelButtonText";
            public const string ConfirmButtonText = "ConfirmButtonText";
            public const string HeaderText = "Title";
            public const string MessageText = "Message";
        }
        internal static class DepositBalances
        {
            public const string Location = nameof(Location);
        }
        internal static class EndAgreementConfirmation
        {
            public const string BusinessCentreActive = nameof(BusinessCentreActive);
            public const string CentreInfo = nameof(CentreInfo);
            public const string IsAgreementEnded = nameof(IsAgreementEnded);
            public const string Location = nameof(Location);
            public const string RetainerProducts = nameof(RetainerProducts);
            public const string TerminationEnquiryResponse = nameof(TerminationEnquiryResponse);
            public const string WorkspaceProducts = nameof(WorkspaceProducts);
        }
        internal static class Header
        {
            public const string Title = nameof(Title);
        }
        internal static class SelectionPickerPage
        {
            public const string SelectionPickerParametersKeys = "PickerParameters";
        }
        // WebAuthenticationPageViewModel reads these two under its own keys
        public const string CallbackUrl = OnBoarding.WebAuthenticationParameterConstants.CallbackUrl;
        public const string IsRegistrationFlow = NavigationConstants.IsRegistrationLogin;
    }
}
