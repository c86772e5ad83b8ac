namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by ProductDetailsPageViewModel, ReviewBookingPageViewModel.OtherEventsAndSlotCallbacks and SetupDirectDebitPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class AppStrings
    {
        public const string ActivateCallAnsweringLinkEnd = nameof(ActivateCallAnsweringLinkEnd);
        public const string ActivateCallAnsweringLinkStart = nameof(ActivateCallAnsweringLinkStart);
        public const string AdditionalButtonTextPopupParameterName = nameof(AdditionalButtonTextPopupParameterName);
        public const string AgreementCategoryDetailsTitle = nameof(AgreementCategoryDetailsTitle);
        public const string AnErrorOccurred = nameof(AnErrorOccurred);
        public const string CallAnsweringActivationInProgressMessage = nameof(CallAnsweringActivationInProgressMessage);
        public const string CallSaleInfoKeyName = nameof(CallSaleInfoKeyName);
        public const string CancelButtonName = nameof(CancelButtonName);
        public const string CategoryItemCentreParameterName = NavigationParameter.CentreInfo;
        public const string CategoryName = Accounts.PageParameters.DocumentsTab.DocumentCategory;
        public const string ConfiguredCallAnsweringNotificationMessage = nameof(ConfiguredCallAnsweringNotificationMessage);
        public const string DirectDebitCentre = nameof(DirectDebitCentre);
        public const string FinancialAccountTitle = nameof(FinancialAccountTitle);
        public const string MessagePopupParameterName = "Message";
        public const string NegitiveButtonTextPopupParameterName = "CancelButtonText";
        public const string PleaseWaitMessage = nameof(PleaseWaitMessage);
        public const string PositiveButtonTextPopupParameterName = "ConfirmButtonText";
        public const string ProductCountViolationStatus = nameof(ProductCountViolationStatus);
        public const string ProductTypeIdParameterName = nameof(ProductTypeIdParameterName);
        public const string SelectedCentreParameterName = NavigationParameterKeys.Centre;
        public const string ShouldReload = nameof(ShouldReload);
        public const string TermCallAnsweringIconCode = nameof(TermCallAnsweringIconCode);
        public const string TermProductIconCode = nameof(TermProductIconCode);
        public const string TerminatableProductsParameterName = NavigationParameter.AgreementsAndMemberships;
        public const string TerminateButtonName = nameof(TerminateButtonName);
        public const string TerminationEnquiriesParameterName = NavigationParameter.TerminationEnquiryResponse;
        public const string TerminationPopupAdditionalButton = nameof(TerminationPopupAdditionalButton);
        public const string TerminationPopupMessage = nameof(TerminationPopupMessage);
        public const string TerminationPopupPositiveButton = nameof(TerminationPopupPositiveButton);
        public const string TerminationPopupTitle = nameof(TerminationPopupTitle);
        public const string ThektimeReservationInterruptedDueToAgeWarning = nameof(ThektimeReservationInterruptedDueToAgeWarning);
        public const string TitlePopupParameterName = "Title";
        public const string ToastMessageCallAnsweringActivated = nameof(ToastMessageCallAnsweringActivated);
        public const string ErrorMessage = nameof(ErrorMessage);
        public const string ProductPurchaseFailedAlreadyBooked = nameof(ProductPurchaseFailedAlreadyBooked);
    }
}
