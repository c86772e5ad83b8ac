namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    /// <summary>
    /// Keys used by PriorityInternetPasswordSettingsViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class RegexExpressions
    {
        public const string PasswordAcceptContainCapitalLetter = "[A-Z]";
        public const string PasswordAcceptMandatorySmallCharacter = "[a-z]";
        public const string PasswordAllCharacters = "^[A-Za-z0-9._-]+$";
    }
}
