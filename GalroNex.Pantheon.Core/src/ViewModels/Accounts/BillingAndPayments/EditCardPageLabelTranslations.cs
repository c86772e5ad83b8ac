namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// Keys used by EditCardPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class EditCardPageLabelTranslations
    {
        public const string AccountsBillingAndPaymentsNameOnCardMandatoryError = nameof(AccountsBillingAndPaymentsNameOnCardMandatoryError);
        public const string EditCardPageAgreementOwnText = nameof(EditCardPageAgreementOwnText);
        public const string EditCardPageAgreementSelfText = nameof(EditCardPageAgreementSelfText);
        public const string MonthYearPickerPageButtonName = nameof(MonthYearPickerPageButtonName);
        public const string MonthYearPickerPageHeaderName = nameof(MonthYearPickerPageHeaderName);
    }
}
