namespace GalroNex.Pantheon.Diagnostics.Monitoring.Constants
{
    /// <summary>
    /// The analytics service's names for its events, each the Google Analytics (or, for a failed
    /// event, App Center) event name of the same action.
    /// </summary>
    public static class EventName
    {
        public const string AddMember = GoogleAnalyticsEventsNames.MemberAddedSuccess;
        public const string AddNetworkDeviceSuccess = GoogleAnalyticsEventsNames.NetworkDeviceAddedSuccess;
        public const string AgreementInvitationAcceptedSuccess = GoogleAnalyticsEventsNames.AccountInvitationAcceptedSuccess;
        public const string AgreementInvitationRejectedSuccess = GoogleAnalyticsEventsNames.AccountInvitationRejectedSuccess;
        public const string AgreementRequestSuccess = GoogleAnalyticsEventsNames.AgreementEndRequestSuccess;
        public const string BookingCentreEnquiryFormSuccess = GoogleAnalyticsEventsNames.BookingCentreEnquiryFormSubmitsSuccess;
        public const string BookingEditSuccess = GoogleAnalyticsEventsNames.BookingEditSuccess;
        public const string BookingTourFormSuccess = GoogleAnalyticsEventsNames.BookingTourFormSubmitsSuccess;
        public const string BusinessContinuityOptInSelected = GoogleAnalyticsEventsNames.BusinessContinuityOptInSelected;
        public const string BusinessContinuityOptOutSelected = GoogleAnalyticsEventsNames.BusinessContinuityOptOutSelected;
        public const string BusinessContinuitySilentOptOutSelected = GoogleAnalyticsEventsNames.BusinessContinuitySilentOptOutSelected;
        public const string BusinessSavingsBanner = GoogleAnalyticsEventsNames.BusinessSavingsBanner;
        public const string BusinessSavingsDealsAndSavings = GoogleAnalyticsEventsNames.BusinessSavingsDealsAndSavings;
        public const string BusinessSavingsVendorDiscount = GoogleAnalyticsEventsNames.BusinessSavingsVendorDiscount;
        public const string CallDivertConfiguredSuccess = GoogleAnalyticsEventsNames.CallDivertConfiguredSuccess;
        public const string CancelAgreementAfterBuySelectionAddProducts = GoogleAnalyticsEventsNames.AgreementEndRequestAddProducts;
        public const string CancelAgreementRecoveryProductEnquiry = GoogleAnalyticsEventsNames.AgreementEndRequestWorkspaceRecoveryEnquiry;
        public const string CentreDetailsViewSuccess = GoogleAnalyticsEventsNames.CentreDetailsViewSuccess;
        public const string CodeAuthenticationRequestSuccess = GoogleAnalyticsEventsNames.CodeAuthenticationRequestedSuccess;
        public const string CodePinRequestSuccess = GoogleAnalyticsEventsNames.CodePinNewRequestedSuccess;
        public const string CodePinRevealSuccess = GoogleAnalyticsEventsNames.CodePinRevealedSuccess;
        public const string CodeQrRequestSuccess = GoogleAnalyticsEventsNames.CodeQrRequestedSuccess;
        public const string CodeQrRevealSuccess = GoogleAnalyticsEventsNames.CodeQrRevealedSuccess;
        public const string CompanyAddedSuccess = GoogleAnalyticsEventsNames.CompanyAddedSuccess;
        public const string DepositReturnClick = GoogleAnalyticsEventsNames.DepositReturnClick;
        public const string DepositViewClick = GoogleAnalyticsEventsNames.DepositViewClick;
        public const string DoorUnlockRequestFail = GoogleAnalyticsEventsNames.DoorUnlockRequestFailed;
        public const string DoorUnlockRequestSuccess = GoogleAnalyticsEventsNames.DoorUnlockRequestSuccess;
        public const string FinancialDocumentUploadSuccess = GoogleAnalyticsEventsNames.FinancialDocumentationUploadSuccess;
        public const string GeneralEnquirySubmitSuccess = GoogleAnalyticsEventsNames.GeneralEnquirySubmittedSuccess;
        public const string HelpSectionSuccess = GoogleAnalyticsEventsNames.HelpSectionRequestSuccess;
        public const string InvoiceDownloadSuccess = GoogleAnalyticsEventsNames.InvoiceDownloadedSuccess;
        public const string InvoiceEnquiryHelpSectionSuccess = GoogleAnalyticsEventsNames.InvoiceEnquiryHelpSectionShortcut;
        public const string InvoicePaymentSuccess = GoogleAnalyticsEventsNames.BookingInvoicePaymentSuccess;
        public const string InvoiceTaxDetailsDownloadSuccess = GoogleAnalyticsEventsNames.InvoiceTaxDetailsDownloadedSuccess;
        public const string IssueSubmitSuccess = GoogleAnalyticsEventsNames.IssueSubmittedSuccess;
        public const string LanguageChangedSuccess = GoogleAnalyticsEventsNames.LanguageChangedRequestSuccess;
        public const string LocationFavourite = GoogleAnalyticsEventsNames.BookingLocationFavouriteSelected;
        public const string LocationSearchCentreSelected = GoogleAnalyticsEventsNames.BookingLocationSearchStep3;
        public const string LocationSearchInit = GoogleAnalyticsEventsNames.BookingLocationSearchStep1;
        public const string LocationSearchPaymentMethodReview = GoogleAnalyticsEventsNames.BookingLocationSearchStep5e;
        public const string LocationSearchRecurrenceAdded = GoogleAnalyticsEventsNames.BookingLocationSearchStep5c;
        public const string LocationSearchReviewScreen = GoogleAnalyticsEventsNames.BookingLocationSearchStep5;
        public const string LocationSearchRoomOptionSelected = GoogleAnalyticsEventsNames.BookingLocationSearchStep4;
        public const string LocationSearchSearchClick = GoogleAnalyticsEventsNames.BookingLocationSearchStep2;
        public const string LocationSearchServiceAdded = GoogleAnalyticsEventsNames.BookingLocationSearchStep5a;
        public const string LocationSearchServiceRemoved = GoogleAnalyticsEventsNames.BookingLocationSearchStep5b;
        public const string LocationSearchSlotAdded = GoogleAnalyticsEventsNames.BookingLocationSearchStep5d;
        public const string LocationUnFavourite = GoogleAnalyticsEventsNames.BookingLocationUnfavouriteSelected;
        public const string Login = GoogleAnalyticsEventsNames.LoginSuccess;
        public const string MakeSuggestionSubmitSuccess = GoogleAnalyticsEventsNames.MakeSuggestionSubmittedSuccess;
        public const string MemberRemove = GoogleAnalyticsEventsNames.MemberDeletionSuccess;
        public const string MembershipNewVariantStep1CountryNotAvailable = GoogleAnalyticsEventsNames.NewMembershipStep1CountryNotAvailable;
        public const string MembershipNewVariantStep1Next = GoogleAnalyticsEventsNames.NewMembershipStep1CountrySelected;
        public const string MembershipNewVariantStep2Next = GoogleAnalyticsEventsNames.NewMembershipStep2PlanSelected;
        public const string MembershipNewVariantStep2NotEligible = GoogleAnalyticsEventsNames.NewMembershipStep1NotEligible;
        public const string MembershipNewVariantStep3Complete = GoogleAnalyticsEventsNames.NewMembershipStep3PurchaseReview;
        public const string MembershipNewVariantStep4Complete = GoogleAnalyticsEventsNames.NewMembershipStep4PurchaseCompleted;
        public const string MembershipNewVariantStep4Fail = GoogleAnalyticsEventsNames.NewMembershipStep4PurchaseFail;
        public const string MembershipScrollThroughSuccess = GoogleAnalyticsEventsNames.MembershipScrollThroughSuccess;
        public const string MembershipViewBenefitsSuccess = GoogleAnalyticsEventsNames.MembershipViewBenefitsSuccess;
        public const string MembershipViewExpiredSuccess = GoogleAnalyticsEventsNames.MembershipViewExpiredSuccess;
        public const string MembershipViewQrSuccess = GoogleAnalyticsEventsNames.MembershipViewQrSuccess;
        public const string MembershipViewSuccess = GoogleAnalyticsEventsNames.MembershipViewSuccess;
        public const string NavigationMainClick = GoogleAnalyticsEventsNames.NavigationMainClick;
        public const string PasswordResetSuccess = GoogleAnalyticsEventsNames.LoginPasswordResetSubmitSuccess;
        public const string PaymentMethodAddedSuccess = GoogleAnalyticsEventsNames.PaymentMethodAddedSuccess;
        public const string PaymentMethodRemovedSuccess = GoogleAnalyticsEventsNames.PaymentMethodRemovedSuccess;
        public const string RemoveNetworkDeviceSuccess = GoogleAnalyticsEventsNames.NetworkDeviceRemovedSuccess;
        public const string RetainerReturnSuccess = GoogleAnalyticsEventsNames.ReturnRetainerRequestSuccess;
        public const string ScreenView = GoogleAnalyticsEventsNames.ScreenView;
        public const string SearchClick = GoogleAnalyticsEventsNames.BookingSearchClick;
        public const string SearchFilterClick = GoogleAnalyticsEventsNames.BookingSearchFilterClick;
        public const string SearchSortClick = GoogleAnalyticsEventsNames.BookingSearchSortClick;
        public const string ServicesEnquirySuccess = GoogleAnalyticsEventsNames.ServicesEnquirySuccess;
        public const string SignUpSuccess = GoogleAnalyticsEventsNames.SignUp;
        public const string TileClickSuccess = GoogleAnalyticsEventsNames.TileClickSuccess;
        public const string TrackAnalyticsError = AppCenterEventNames.GAEventFailed;
        public const string ViewRetainerBalance = GoogleAnalyticsEventsNames.AgreementEndRequestViewRetainerBalance;
    }
}
