namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// Keys used by ManagePaymentMethodsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PagePaymentMethods
    {
        public const string AvailablePaymentMethods = nameof(AvailablePaymentMethods);
        public const string BackTitle = nameof(BackTitle);
        public const string EditPaymentMethod = NavigationParameterConstants.PaymentResponse;
        public const string IsDownNavigation = nameof(IsDownNavigation);
        public const string NoPaymentMethodReplaceTitle = Constants.DefaultPaymentMethodBaseItemParameter;
        public const string ReplacePaymentMethodTitle = Constants.DefaultPaymentMethodParameter;
        public const string lblAccountType = nameof(lblAccountType);
        public const string lblCannotDeleteAsLastPayment = nameof(lblCannotDeleteAsLastPayment);
        public const string lblCannotRemovePendingProcessing = nameof(lblCannotRemovePendingProcessing);
        public const string lblCompanyDefaultPaymentMethodLocation = nameof(lblCompanyDefaultPaymentMethodLocation);
        public const string lblDefaultPaymentMethodRemoved = nameof(lblDefaultPaymentMethodRemoved);
        public const string lblNoMatchingPaymentMethods = nameof(lblNoMatchingPaymentMethods);
        public const string lblNoPaymentsAvailable = nameof(lblNoPaymentsAvailable);
        public const string lblReplace = nameof(lblReplace);
    }
}
