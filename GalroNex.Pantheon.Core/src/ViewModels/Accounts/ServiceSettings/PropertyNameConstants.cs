namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    /// <summary>
    /// Keys used by EditContactDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PropertyNameConstants
    {
        public const string FirstNameKey = nameof(FirstNameKey);
        public const string LastNameKey = nameof(LastNameKey);
        public const string PrimaryPhoneNumberKey = nameof(PrimaryPhoneNumberKey);
    }
}
