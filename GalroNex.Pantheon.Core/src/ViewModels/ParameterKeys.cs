namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 9 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ParameterKeys
    {
        public const string AccountId = nameof(AccountId);
        public const string BackNavigationDueNotFoundError = nameof(BackNavigationDueNotFoundError);
        public const string BookingReference = nameof(BookingReference);
        public const string CcaConfiguration = Parameters.Account.CurrentCcaConfiguration;
        public const string Centre = nameof(Centre);
        public const string CentreAvailabilityRequest = nameof(CentreAvailabilityRequest);
        public const string CentreNumber = nameof(CentreNumber);
        public const string ConfirmationText = "Message";
        public const string ContactId = nameof(ContactId);
        public const string ForceLogin = "OpenRegistration";
        public const string FromPage = nameof(FromPage);
        public const string IsChangeAccount = nameof(IsChangeAccount);
        public const string IsFavourite = nameof(IsFavourite);
        public const string IsPickingMode = nameof(IsPickingMode);
        public const string IsPromotionWithPaymentCardsJourney = nameof(IsPromotionWithPaymentCardsJourney);
        public const string IsRebook = nameof(IsRebook);
        public const string IsSingleSignUpForm = nameof(IsSingleSignUpForm);
        public const string ItemsPickerKey = Consts.NavigationKeys.PickerParameters;
        public const string ListOfCentres = nameof(ListOfCentres);
        public const string LoginType = nameof(LoginType);
        public const string MultiSelect = nameof(MultiSelect);
        public const string NavigateAfterRegistration = "OpenAuthenticator";
        public const string NeedHelpReasonHashId = Help.RaiseQuestionPageViewModel.QuestionIdParameterKey;
        public const string NetworkDeviceAdded = "RefreshNeeded";
        public const string NumberOfAttendees = nameof(NumberOfAttendees);
        public const string OnNavigatedBackWithSavedSettings = Parameters.Common.UpdateList;
        public const string Pass = nameof(Pass);
        public const string PaymentMethodTypes = nameof(PaymentMethodTypes);
        public const string PickerParameters = nameof(PickerParameters);
        public const string PlaceholderSearchBarText = nameof(PlaceholderSearchBarText);
        public const string PopUpMessage = "Message";
        public const string SearchText = nameof(SearchText);
        public const string SecurityPreferences = nameof(SecurityPreferences);
        public const string SelectedRoom = nameof(SelectedRoom);
        public const string SelectedWorkspaceType = nameof(SelectedWorkspaceType);
        public const string TeamMember = nameof(TeamMember);
        public const string TimeSlotDiscount = nameof(TimeSlotDiscount);
        public const string TypeOfRoom = nameof(TypeOfRoom);
        public const string UserName = nameof(UserName);
        public const string ViewTitle = Consts.NavigationKeys.Title;
        public const string selectedLocationType = nameof(selectedLocationType);
        public const string Account = Search.Membership.PropConstants.OriginalCompanyDetails;
        // read by ProductConfirmationPageViewModel under its own property name
        public const string AdditionalProductLineItems = "PriceLineItems";
        public const string AdditionalProductsForPrices = NavigationParameterKeys.VirtualOfficeBenefits;
        public const string AgreementTypeRange = NavigationParameter.VIRTUAL_OFFICE_AGREEMENT_TYPE_RANGE;
        public const string CountryInternationalCallingCode = nameof(CountryInternationalCallingCode);
        public const string MoveInDate = NavigationParameterKeys.MembershipSelectedStartDate;
        public const string PaymentCard = nameof(PaymentCard);
        public const string PersonalName = Search.Membership.PropConstants.UserName;
        public const string PersonalPaymentCardReference = Accounts.BillingAndPayments.NavigationServiceParameters.MerchantReference;
        public const string ProductPlan = NavigationParameterKeys.SelectedMembershipPlan;
        public const string RecoverVat = nameof(RecoverVat);
        // ProductCoordinator passes the Centre on under this key to ProductConfirmationPageViewModel
        public const string SelectedLanguage = NavigationParameterKeys.Centre;
        public const string SelectedProductPrice = NavigationParameterKeys.PlanPrice;
        public const string SelectedProductType = NavigationParameterKeys.ProductType;
    }
}
