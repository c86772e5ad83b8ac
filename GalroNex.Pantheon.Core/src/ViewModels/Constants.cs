namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 27 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Constants
    {
        public const string AdditionalCostDecidesTextFormat = "{0} x {1}";
        public const string AvailablePaymentMethodsParameter = ParameterNames.AvailablePaymentMethods;
        public const string BOOKING_ID_KEY = NavigationParameterKeys.CentreNumber;
        public const string BookingDateLabel = nameof(BookingDateLabel);
        public const string CAPACITY = nameof(CAPACITY);
        public const string COOKIE_POLICY_TITLE = nameof(COOKIE_POLICY_TITLE);
        public const string ChangeBookingPaymentParameter = nameof(ChangeBookingPaymentParameter);
        public const string DefaultPaymentMethodBaseItemParameter = nameof(DefaultPaymentMethodBaseItemParameter);
        public const string DefaultPaymentMethodParameter = nameof(DefaultPaymentMethodParameter);
        public const string IncludePersonalPaymentConfirmation = nameof(IncludePersonalPaymentConfirmation);
        public const string IsClweInvoice = nameof(IsClweInvoice);
        public const string IsReplaceOnBoarding = nameof(IsReplaceOnBoarding);
        public const string LeaveConfirmationMessage = "Message";
        public const string LongDateFormat = nameof(LongDateFormat);
        public const string MailForwardingConfigurationNavParam = nameof(MailForwardingConfigurationNavParam);
        public const string NamedArg1 = "{0}";
        public const string PDF_FILE = ".pdf";
        public const string PRIVACY_POLICY_TITLE = nameof(PRIVACY_POLICY_TITLE);
        public const string PRODUCT_TYPE_KEY = NavigationParameterKeys.ProductType;
        public const string PageHeader = GalroNex.Pantheon.Core.Common.NavigationConstants.NavigationKeys.TitleParameter;
        public const string PersonalPaymentCardParameter = nameof(PersonalPaymentCardParameter);
        public const string Plus = "+";
        public const string PolicyFile = ".pdf";
        public const string PriceModifierKey = nameof(PriceModifierKey);
        public const string PriceModifierTranslationKey = nameof(PriceModifierTranslationKey);
        public const string PromptSelectBookingDate = nameof(PromptSelectBookingDate);
        public const string RefreshDataOnNavigation = nameof(RefreshDataOnNavigation);
        public const string ReplacePaymentMethodsListTypeParameter = nameof(ReplacePaymentMethodsListTypeParameter);
        public const string ShowChosenMethodLabel = nameof(ShowChosenMethodLabel);
        public const string ShowPopupNavigationParameterKey = nameof(ShowPopupNavigationParameterKey);
        public const string SubLocationNumberParameter = nameof(SubLocationNumberParameter);
        public const string TotalTranslationKey = nameof(TotalTranslationKey);
        internal static class AnalyticsCategories
        {
            internal static class Help
            {
                public const string helpCentrenContactUs = nameof(helpCentrenContactUs);
            }
        }
        internal static class CalenderViewModelTranslations
        {
            public const string WeekDayExtended = nameof(WeekDayExtended);
        }
        internal static class ColorCodes
        {
            public const string ToastSuccessBackground = nameof(ToastSuccessBackground);
        }
        internal static class Common
        {
            public const string DataContext = "PickerParameters";
            public const string MessageContent = "Message";
            public const string Price = nameof(Price);
        }
        internal static class DialogParameters
        {
            public const string Message = "Message";
            public const string Title = nameof(Title);
        }
        internal static class ExceptionMessages
        {
            public const string IncompatableStateWithFilterError = nameof(IncompatableStateWithFilterError);
        }
        internal static class FilterKeys
        {
            public const string Date = Accounts.InvoicesAndTransactions.InvoicesAndTransactionsFilter.TabFilterKeys.ExpiryDateRange;
            public const string Locations = Accounts.InvoicesAndTransactions.InvoicesAndTransactionsFilter.TabFilterKeys.Locations;
            public const string Statuses = Accounts.InvoicesAndTransactions.InvoicesAndTransactionsFilter.TabFilterKeys.Status;
            public const string Types = Accounts.InvoicesAndTransactions.InvoicesAndTransactionsFilter.TabFilterKeys.Type;
        }
        internal static class I18NStrings
        {
            public const string SelectedCentre = nameof(SelectedCentre);
        }
        internal static class IconCodes
        {
            public const string CheckCircle = nameof(CheckCircle);
        }
        internal static class Localization
        {
            internal static class ApplicationLabels
            {
                public const string helpCentreTitle = nameof(helpCentreTitle);
            }
        }
        internal static class NavKeys
        {
            public const string businessDeals = ViewModels.NavigationParameterKeys.BusinessSavings;
        }
        internal static class Navigation
        {
            internal static class Keys
            {
                public const string AccountKey = nameof(AccountKey);
                public const string AddCardDefault = nameof(AddCardDefault);
                public const string AddressKey = Accounts.BillingAndPayments.NavigationServiceParameters.ExtendedBillingAddress;
                public const string CentreNumber = nameof(CentreNumber);
                public const string CompanyHasCreditNodeKey = nameof(CompanyHasCreditNodeKey);
                public const string CountriesKey = nameof(CountriesKey);
                public const string FromCreateAccountAddressFlow = nameof(FromCreateAccountAddressFlow);
                public const string IsFirstCompanyPaymentWithExistingAccountKey = nameof(IsFirstCompanyPaymentWithExistingAccountKey);
                public const string IsFirstPersonalPaymentMethodKey = nameof(IsFirstPersonalPaymentMethodKey);
                public const string IsPersonalPaymentMethodKey = nameof(IsPersonalPaymentMethodKey);
                public const string IsRegistrationJourneyKey = nameof(IsRegistrationJourneyKey);
                public const string IsShowAdditionalAgreementsKey = nameof(IsShowAdditionalAgreementsKey);
                public const string IsShowFAQKey = nameof(IsShowFAQKey);
                public const string LeaveConfirmationTitleKey = "Title";
                public const string MembershipWithPriceKey = nameof(MembershipWithPriceKey);
                public const string MigrationToken = nameof(MigrationToken);
                public const string MultiplePaymentCardsRedirecting = nameof(MultiplePaymentCardsRedirecting);
                public const string OnlyKeepWithFeatureToggle = Accounts.BillingAndPayments.NavigationServiceParameters.AvailablePaymentInfo;
                public const string RegistrationStatus = nameof(RegistrationStatus);
                public const string RegistrationToken = nameof(RegistrationToken);
                public const string ScheduledTransactionsSpecificToCentreCredit = nameof(ScheduledTransactionsSpecificToCentreCredit);
                public const string SelectedCountryKey = nameof(SelectedCountryKey);
                public const string ShowAdditionalAgreementsKey = nameof(ShowAdditionalAgreementsKey);
            }
        }
        internal static class NavigationParameterKeys
        {
            public const string Centre = nameof(Centre);
            public const string CentreNumber = nameof(CentreNumber);
            public const string PopupPrivacyPolicyDisplayCheckbox = nameof(PopupPrivacyPolicyDisplayCheckbox);
            public const string ProductType = nameof(ProductType);
        }
        internal static class NavigationParameters
        {
            public const string AllowMultiSelection = nameof(AllowMultiSelection);
            public const string CenterCollection = Search.StandardNavigationParameters.ListOfCentres;
            public const string Centre = nameof(Centre);
            public const string CentreNumber = nameof(CentreNumber);
            public const string ChangeFavoriteStatusCommand = nameof(ChangeFavoriteStatusCommand);
            public const string ExternalUrl = "WebUpdateSecurityPreferenceUrl";
            public const string GetStartingPointFunc = Search.StandardNavigationParameters.SearchSpecialCentreCommand;
            public const string IntentSearchText = nameof(IntentSearchText);
            public const string Message = "Message";
            public const string MessageTextResourceKey = "Message";
            public const string NavigateCommand = Search.StandardNavigationParameters.OpenDetailsCommand;
            public const string PickerData = "PickerParameters";
            public const string PickerParameter = "PickerParameters";
            public const string PositiveButtonTextResourceKey = "ConfirmButtonText";
            public const string Question = nameof(Question);
            public const string SavedCentres = nameof(SavedCentres);
            public const string SearchForCentreFilterOptions = nameof(SearchForCentreFilterOptions);
            public const string SearchLoader = Search.StandardNavigationParameters.SearchLoaderHelper;
            public const string SearchLocationRequest = nameof(SearchLocationRequest);
            public const string SecurityPreferences = nameof(SecurityPreferences);
            public const string SelectedLocation = Search.StandardNavigationParameters.CentreLocationSelectedFromDistance;
            public const string SortModel = nameof(SortModel);
            public const string StartingPointDetails = Search.StandardNavigationParameters.SearchStartingPoint;
            public const string Title = nameof(Title);
            public const string TitleTextResourceKey = "Title";
            public const string UpdateSearchResultsPageDataFunc = Search.StandardNavigationParameters.ShowMoreItemsFetcher;
            public const string VerificationMethodUpdateSuccessful = "IsFromAccountChanges";
            public const string WeekDays = nameof(WeekDays);
            internal static class AvailableTimesParameters
            {
                public const string BookingTimeRangeRequest = nameof(BookingTimeRangeRequest);
                public const string StartAndEndDateTimePickerParameters = nameof(StartAndEndDateTimePickerParameters);
            }
            internal static class BookingItemParameters
            {
                public const string BookingItem = nameof(BookingItem);
                public const string CanManageTimeOnServicedOffice = nameof(CanManageTimeOnServicedOffice);
            }
        }
        internal static class PageNavigationKeyConstants
        {
            public const string AllDueTotalTransactions = nameof(AllDueTotalTransactions);
            public const string CentreId = nameof(CentreId);
        }
        internal static class PageResourceKeys
        {
            internal static class Contact
            {
                public const string EmailAddress = nameof(EmailAddress);
            }
            internal static class Shared
            {
                public const string Amount = nameof(Amount);
            }
        }
        internal static class Permissions
        {
            public const string IsEmployee = nameof(IsEmployee);
        }
        internal static class StyleResourceKeys
        {
            public const string ToastSuccessBackgroundColor = nameof(ToastSuccessBackgroundColor);
            public const string ToastSuccessContentColor = nameof(ToastSuccessContentColor);
        }
    }
}
