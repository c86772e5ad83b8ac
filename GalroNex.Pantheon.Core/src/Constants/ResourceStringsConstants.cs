namespace GalroNex.Pantheon.Core.Constants
{
    /// <summary>
    /// Keys used by ChangeLanguagePreferencesViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ResourceStringsConstants
    {
        public const string Back = nameof(Back);
        public const string Confirm = nameof(Confirm);
        public const string Contacts = nameof(Contacts);
        public const string HasContacts = nameof(HasContacts);
        public const string Header = "Title";
        public const string Languages = nameof(Languages);
        public const string PickerParameters = nameof(PickerParameters);
        public const string SelectLanguage = nameof(SelectLanguage);
        public const string ShowHeaderTitle = nameof(ShowHeaderTitle);
    }
}
