namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances
{
    /// <summary>
    /// Keys used by SelectReturnBankAccountPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavParams
    {
        public const string AvailableBankAccounts = nameof(AvailableBankAccounts);
        public const string Deposit = nameof(Deposit);
        public const string PopupApproveButtonText = nameof(PopupApproveButtonText);
        public const string PopupCancelButtonText = nameof(PopupCancelButtonText);
        public const string PopupMessage = nameof(PopupMessage);
        public const string PopupTitle = nameof(PopupTitle);
        public const string RetainerLocationCostCenter = nameof(RetainerLocationCostCenter);
    }
}
