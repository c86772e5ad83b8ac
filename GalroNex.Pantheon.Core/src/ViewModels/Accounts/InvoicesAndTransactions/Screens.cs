namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    /// <summary>
    /// Keys used by ReviewPaymentPageViewModel.OtherResultPageNavigation: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Screens
    {
        public const string CentreNumber = nameof(CentreNumber);
        public const string FinancialAccountId = nameof(FinancialAccountId);
        public const string IsFirstCard = nameof(IsFirstCard);
        public const string IsFromReviewPayment = nameof(IsFromReviewPayment);
        public const string IsFromSettings = nameof(IsFromSettings);
        public const string IsPaymentFlow = nameof(IsPaymentFlow);
        public const string IsReplaceCard = nameof(IsReplaceCard);
        public const string IsSameCentreDifferentPaymentMethods = nameof(IsSameCentreDifferentPaymentMethods);
        public const string PageTitle = nameof(PageTitle);
        public const string PaymentListType = nameof(PaymentListType);
        public const string ProcessPayment = nameof(ProcessPayment);
        public const string SelectedCard = nameof(SelectedCard);
        public const string SelectedCenterTransactions = nameof(SelectedCenterTransactions);
        public const string SelectedPaymentMethod = nameof(SelectedPaymentMethod);
        public const string ShowLoader = nameof(ShowLoader);
        public const string TransactionsInDraft = nameof(TransactionsInDraft);
    }
}
