namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by ReplacePaymentPageViewModel and SubmitEnquiryPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LanguageKeys
    {
        public const string AddPaymentCardDefaultErrorMessage = nameof(AddPaymentCardDefaultErrorMessage);
        public const string AddPaymentCardDefaultTitle = nameof(AddPaymentCardDefaultTitle);
        public const string ChangeDirectDebitDefaultTitle = nameof(ChangeDirectDebitDefaultTitle);
        public const string ChangeDirectDebitToDirectDebitDefaultTitle = nameof(ChangeDirectDebitToDirectDebitDefaultTitle);
        public const string ChangeDirectDebitToPaymentCardDefaultTitle = nameof(ChangeDirectDebitToPaymentCardDefaultTitle);
        public const string ChangePaymentCardTodirectDebitDefaultTitle = nameof(ChangePaymentCardTodirectDebitDefaultTitle);
        public const string ReplaceCompanyPaymentMethodCaption = nameof(ReplaceCompanyPaymentMethodCaption);
        public const string ReplacePersonalPaymentMethodCaption = nameof(ReplacePersonalPaymentMethodCaption);
        public const string SubmittingAnEnquiryFormMessage = nameof(SubmittingAnEnquiryFormMessage);
        public const string ThankYouRequestSent = nameof(ThankYouRequestSent);
    }
}
