namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances
{
    /// <summary>
    /// Keys used by RequestDepositReturnPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class GenericPickerPageViewModel
    {
        public const string HeaderMessage = nameof(HeaderMessage);
    }
}
