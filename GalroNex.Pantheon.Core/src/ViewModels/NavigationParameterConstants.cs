namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 10 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParameterConstants
    {
        public const string ACCOUNT_CENTRE = "DirectDebitCentre";
        public const string ACCOUNT_CENTRE_TYPE = "DirectDebitAccountType";
        public const string ActionPopupButtons = "PopupOtherButtons";
        public const string AdditionalDataKey = GalroNex.Pantheon.Core.Consts.NavigationKeys.FilterState;
        public const string AdditionalPrices = nameof(AdditionalPrices);
        public const string AlreadySelectedContacts = "Contacts";
        public const string BillingHost = nameof(BillingHost);
        public const string Booking = nameof(Booking);
        public const string BookingId = nameof(BookingId);
        public const string BookingPrice = nameof(BookingPrice);
        public const string ButtonAcceptText = "ConfirmButtonText";
        public const string ButtonCancelText = "CancelButtonText";
        public const string Centre = nameof(Centre);
        public const string CentreLanguageList = nameof(CentreLanguageList);
        public const string CentreName = nameof(CentreName);
        public const string CentreNumber = nameof(CentreNumber);
        public const string ConfirmationDescription = "Message";
        public const string ConfirmationTitle = "Title";
        public const string Contact = nameof(Contact);
        public const string CountryIsoCode = nameof(CountryIsoCode);
        public const string Data = nameof(Data);
        public const string DirectDebitAccountType = nameof(DirectDebitAccountType);
        public const string DirectDebitCentre = nameof(DirectDebitCentre);
        public const string DirectDebitFields = nameof(DirectDebitFields);
        public const string DirectDebitMandateRequest = nameof(DirectDebitMandateRequest);
        public const string DrawerItemCentreId = nameof(DrawerItemCentreId);
        public const string FilterFolderKey = GalroNex.Pantheon.Core.Consts.NavigationKeys.FilterFolder;
        public const string FilterReducerKey = GalroNex.Pantheon.Core.Consts.NavigationKeys.FilterConfig;
        public const string ForceReloadData = nameof(ForceReloadData);
        public const string HideBackButton = nameof(HideBackButton);
        public const string InformationPopupMessageLabel = "Message";
        public const string InformationPopupTitleLabel = "Title";
        public const string InstructionsPdfFileData = nameof(InstructionsPdfFileData);
        public const string InvoiceOrCreditTransactionDetails = nameof(InvoiceOrCreditTransactionDetails);
        public const string IsBottomBarNavigation = nameof(IsBottomBarNavigation);
        public const string IsContactIdKey = nameof(IsContactIdKey);
        public const string IsReplaceNavigationRequired = nameof(IsReplaceNavigationRequired);
        public const string LoginType = nameof(LoginType);
        public const string MacAddressKey = nameof(MacAddressKey);
        public const string Message = "Message";
        public const string OvernightCheckout = Centre;
        public const string PAYMENT_PAGE_TYPE = "PushPage";
        public const string PaymentItemViewModel = nameof(PaymentItemViewModel);
        public const string PaymentResponse = nameof(PaymentResponse);
        public const string PreferenceSelected = nameof(PreferenceSelected);
        public const string PurchaseOrderReference = nameof(PurchaseOrderReference);
        public const string PushPage = nameof(PushPage);
        public const string Recurrence = nameof(Recurrence);
        public const string RelationshipMemberIdKey = NavigationConstants.ContactId;
        public const string ReopenPopup = nameof(ReopenPopup);
        public const string Reservation = nameof(Reservation);
        public const string SelectedHost = nameof(SelectedHost);
        public const string SelectedStartTime = NavigationParameter.StartDate;
        public const string Services = nameof(Services);
        public const string ShouldClearHistory = nameof(ShouldClearHistory);
        public const string TemporaryReservation = nameof(TemporaryReservation);
        public const string TransactionSummaryItems = nameof(TransactionSummaryItems);
        // StartupPageViewModel reads this flag under its show-popup key
        public const string NeedInitialize = Constants.ShowPopupNavigationParameterKey;
    }
}
