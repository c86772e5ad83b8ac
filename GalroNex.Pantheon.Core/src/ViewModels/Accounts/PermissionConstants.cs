namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by CompanyDetailsPageViewModel and EditCardPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PermissionConstants
    {
        public const string AccountDetailsEdit = nameof(AccountDetailsEdit);
        public const string AccountDetailsView = nameof(AccountDetailsView);
        public const string ViewMyContact = nameof(ViewMyContact);
    }
}
