namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    // Secure preference keys the view models of this namespace read; each key is the member's own
    // name.
    internal static class AppConstants
    {
        public const string CurrentFinancialAccountNumber = nameof(CurrentFinancialAccountNumber);
    }
}
