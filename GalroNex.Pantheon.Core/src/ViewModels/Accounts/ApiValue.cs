namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by ManageAccountsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ApiValue
    {
        public const string AccountIdKey = "Account";
        public const string AccountTypeMusik = nameof(AccountTypeMusik);
        public const string AccountTypePartner = nameof(AccountTypePartner);
        public const string MessageKey = "Message";
        public const string TitleKey = "Title";
        public const string YearKey = "ConfirmButtonText";
    }
}
