namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// Keys used by EditCardPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LeaveConfirmationPopoutLabelTranslations
    {
        public const string LeaveConfirmationPopupNavigationBackMessage = nameof(LeaveConfirmationPopupNavigationBackMessage);
    }
}
