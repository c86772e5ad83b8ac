namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// Keys used by AddCreditDebitCardPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationServiceParameters
    {
        public const string AvailablePaymentInfo = nameof(AvailablePaymentInfo);
        public const string BookingId = nameof(BookingId);
        public const string BookingInvoices = nameof(BookingInvoices);
        public const string BookingTransactionReferences = nameof(BookingTransactionReferences);
        public const string CancelButtonText = "CancelButtonText";
        public const string CaptchaProvider = nameof(CaptchaProvider);
        public const string ConfirmButtonText = "ConfirmButtonText";
        public const string ConsumerId = nameof(ConsumerId);
        public const string Description = "Message";
        public const string ExtendedBillingAddress = nameof(ExtendedBillingAddress);
        public const string FindNeedUpdateButtonValue = nameof(FindNeedUpdateButtonValue);
        public const string HeaderTitle = "Title";
        public const string IsChangeMembershipPayment = nameof(IsChangeMembershipPayment);
        public const string IsCompanyDetailsUpdate = nameof(IsCompanyDetailsUpdate);
        public const string IsCompanySetupJourney = nameof(IsCompanySetupJourney);
        public const string IsPersonalPayment = nameof(IsPersonalPayment);
        public const string IsPrimaryPaymentCard = nameof(IsPrimaryPaymentCard);
        public const string IsPrimaryPersonalPaymentCard = nameof(IsPrimaryPersonalPaymentCard);
        public const string IsUpdate = nameof(IsUpdate);
        public const string MerchantReference = nameof(MerchantReference);
        public const string NotRequiredPrimaryPaymentCard = nameof(NotRequiredPrimaryPaymentCard);
        public const string OtherPaymentMethodsExist = nameof(OtherPaymentMethodsExist);
        public const string PaymentCard = nameof(PaymentCard);
        public const string ProductType = nameof(ProductType);
        public const string RegisterJourney = nameof(RegisterJourney);
        public const string RegistrationStatus = nameof(RegistrationStatus);
        public const string RegistrationToken = nameof(RegistrationToken);
        public const string SelectedCentre = NavigationParameterConstants.Centre;
        public const string SelectedPlanPrice = Search.Membership.PropConstants.NewProductDisplayedPrice;
        public const string ShouldNavigateToInvoices = nameof(ShouldNavigateToInvoices);
        public const string ShouldShowMembershipPaymentDetails = nameof(ShouldShowMembershipPaymentDetails);
        public const string TermsAndConditionsUrl = nameof(TermsAndConditionsUrl);
        public const string Title = "Title";
        public const string TransactionId = nameof(TransactionId);
    }
}
