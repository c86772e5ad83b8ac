namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances
{
    /// <summary>
    /// Keys used by SelectReturnBankAccountPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ConstantTranslations
    {
        public const string DepositReturnRequestSubmissionFailed = nameof(DepositReturnRequestSubmissionFailed);
        public const string DepositReturnRequestedSuccessfully = nameof(DepositReturnRequestedSuccessfully);
        public const string No = nameof(No);
        public const string RemoveBankAccount = nameof(RemoveBankAccount);
        public const string RemoveBankAccountConfirmation = nameof(RemoveBankAccountConfirmation);
        public const string Yes = nameof(Yes);
    }
}
