namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 17 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationConstants
    {
        public const string AdditionalPrices = nameof(AdditionalPrices);
        public const string AvailabilityBreakdownRequest = nameof(AvailabilityBreakdownRequest);
        public const string AvailablePaymentMethods = nameof(AvailablePaymentMethods);
        public const string BackButtonLabel = "CancelButtonText";
        public const string Basket = nameof(Basket);
        public const string BillingContact = nameof(BillingContact);
        public const string Booking = nameof(Booking);
        public const string BookingAgreementText = nameof(BookingAgreementText);
        public const string BookingCancellationPriceParam = nameof(BookingCancellationPriceParam);
        public const string BookingNotes = nameof(BookingNotes);
        public const string BookingParam = nameof(BookingParam);
        public const string BookingPrice = nameof(BookingPrice);
        public const string BookingPricing = nameof(BookingPricing);
        public const string BookingSaleStatusParam = nameof(BookingSaleStatusParam);
        public const string CategoryItem = nameof(CategoryItem);
        public const string CentreAvailabilityRequest = nameof(CentreAvailabilityRequest);
        public const string CentreNumber = nameof(CentreNumber);
        public const string ConfirmationDialogMessage = "Message";
        public const string ContactCentre = "Centre";
        public const string ContactCentreEnquire = nameof(ContactCentreEnquire);
        public const string ContactId = nameof(ContactId);
        public const string ContactLanguages = nameof(ContactLanguages);
        public const string Country = nameof(Country);
        public const string CurrentViewModel = Accounts.BillingAndPayments.ViewModelParametersKeys.ParentPage;
        public const string DirectDebitAccountCentre = "DirectDebitCentre";
        public const string DirectDebitAccountType = "DirectDebitAccountType";
        public const string FiltersIsChanged = nameof(FiltersIsChanged);
        public const string IsApplyToAllSlotsVisible = nameof(IsApplyToAllSlotsVisible);
        public const string IsAuthCodeFlow = nameof(IsAuthCodeFlow);
        public const string IsFromNetworkDevices = nameof(IsFromNetworkDevices);
        public const string IsModal = nameof(IsModal);
        public const string IsNewCardRequest = nameof(IsNewCardRequest);
        public const string IsRegistrationLogin = nameof(IsRegistrationLogin);
        public const string IsRestart = nameof(IsRestart);
        public const string IsResume = nameof(IsResume);
        public const string IsSingleSelection = nameof(IsSingleSelection);
        public const string IsUpgradeMembership = nameof(IsUpgradeMembership);
        public const string IsUsageReportForAllDevices = NavigationParameterConstants.IsContactIdKey;
        public const string LoginAuthUrl = nameof(LoginAuthUrl);
        public const string LogoutType = nameof(LogoutType);
        public const string MacAddresses = NavigationParameterConstants.MacAddressKey;
        public const string NavigateToAvailabilityCallback = nameof(NavigateToAvailabilityCallback);
        public const string NavigateToDetailsCallback = nameof(NavigateToDetailsCallback);
        public const string NetworkDevice = nameof(NetworkDevice);
        public const string NextButtonLabel = "ConfirmButtonText";
        public const string Notes = nameof(Notes);
        public const string Option = Consts.NavigationKeys.PickerParameters;
        public const string PageTitle = "Title";
        public const string PageTitleText = nameof(PageTitleText);
        public const string PaymentMethodSummary = nameof(PaymentMethodSummary);
        public const string PaymentMethodTypes = Accounts.BillingAndPayments.ViewModelParametersKeys.SupportedPaymentMethods;
        public const string PickerParameter = "PickerParameters";
        public const string PickerParameters = nameof(PickerParameters);
        public const string PinVerification = nameof(PinVerification);
        public const string ProductPlan = nameof(ProductPlan);
        public const string PurchaseOrderReference = nameof(PurchaseOrderReference);
        public const string RefreshNeeded = nameof(RefreshNeeded);
        public const string RegistrationToken = nameof(RegistrationToken);
        public const string ReloadDevices = "RefreshNeeded";
        public const string Reservation = nameof(Reservation);
        public const string SelectedHost = nameof(SelectedHost);
        public const string Services = nameof(Services);
        public const string ShouldNavigateToBillingAddressAndCompletePurchase = nameof(ShouldNavigateToBillingAddressAndCompletePurchase);
        public const string ShowKeyboardOnAppearing = nameof(ShowKeyboardOnAppearing);
        public const string ShowPickerIsSelectedProvider = nameof(ShowPickerIsSelectedProvider);
        public const string SourcePage = Accounts.BillingAndPayments.ViewModelParametersKeys.ParentPage;
        public const string StarAndEndDateTimePickerParameters = nameof(StarAndEndDateTimePickerParameters);
        public const string StartAndEndTimePickerParameters = nameof(StartAndEndTimePickerParameters);
        public const string SubTitle = "SubMessage";
        public const string SubTitleText = nameof(SubTitleText);
        public const string TempOpenDeskSelectedCentre = nameof(TempOpenDeskSelectedCentre);
        public const string TemporaryReservation = nameof(TemporaryReservation);
        public const string Title = "Title";
        public const string TitleToDisplay = nameof(TitleToDisplay);
        public const string Type = "PushPage";
        public const string UpdateInformationCallback = "UpdateDetailsInformationOnCentrePopUp";
        public const string UserId = nameof(UserId);
        public const string WithoutHeader = nameof(WithoutHeader);
        internal static class CallLogDetailsNavigationParameters
        {
            public const string CallLog = nameof(CallLog);
            public const string IsPan = NavigationParameter.IsPremium;
        }
        internal static class CallLogsReportsNavigationParameters
        {
            public const string CcaConfigurations = Parameters.Account.AccountSettings;
            public const string CentreNumber = Parameters.Account.UserId;
            public const string SelectedCcaConfiguration = Parameters.Account.CurrentCcaConfiguration;
        }
        internal static class PageHeaderNavigationParameters
        {
            public const string PageTitle = "Title";
        }
        internal static class Policy
        {
            public const string ShowCloseButton = nameof(ShowCloseButton);
            public const string StaticPolicyRoute = nameof(StaticPolicyRoute);
        }
        internal static class SelectionPickerParams
        {
            public const string NavigationParameters = "PickerParameters";
            public const string ShowSearchBar = nameof(ShowSearchBar);
        }
        public const string AddCardDebitOnlyScenario = nameof(AddCardDebitOnlyScenario);
        public const string CardTypeRequired = nameof(CardTypeRequired);
        public const string InitiateAdditionScenario = nameof(InitiateAdditionScenario);
        public const string LeakedAccPopupReplaceCard = nameof(LeakedAccPopupReplaceCard);
        public const string PaymentAccountId = nameof(PaymentAccountId);
        public const string ReactivationScenario = nameof(ReactivationScenario);
        // AddCardCoordinator reads the registration token that AddCardBillingAddressPageViewModel also reads
        public const string SignupToken = Constants.Navigation.Keys.RegistrationToken;
    }
}
