namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    // Texts of the company picker in the menu header: translation keys (the member's own name)
    // and the account number format.
    internal static class AppResourceKeys
    {
        public const string CompanyPicker_AccountNumberFormat = "{0}";
        public const string CompanyPicker_LogInToAccess = nameof(CompanyPicker_LogInToAccess);
        public const string CompanyPicker_SetupAccount = nameof(CompanyPicker_SetupAccount);
    }
}
