namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// Keys used by OldManagePaymentMethodsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class MsalConstants
    {
        internal static class SERDInfo
        {
            internal static class Permissions
            {
                public const string ManagePaymentMethods = nameof(ManagePaymentMethods);
            }
        }
    }
}
