namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// Keys used by ManagePaymentMethodsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PagePaymentsListAdd
    {
        public const string shouldExecuteInitialCall = nameof(shouldExecuteInitialCall);
    }
}
