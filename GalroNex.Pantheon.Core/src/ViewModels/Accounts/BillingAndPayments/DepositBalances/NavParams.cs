namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances
{
    /// <summary>
    /// Keys used by SelectReturnBankAccountPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavParams
    {
        public const string AvailableBankAccounts = "BANK_ACCOUNTS";
        public const string Deposit = "DepositBalanceLocation";
        public const string PopupApproveButtonText = "ConfirmButtonText";
        public const string PopupCancelButtonText = "CancelButtonText";
        public const string PopupMessage = "Message";
        public const string PopupTitle = "Title";
        public const string RetainerLocationCostCenter = nameof(RetainerLocationCostCenter);
    }
}
