namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    /// <summary>
    /// Keys used by EditCASettingsDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LabelConstants
    {
        public const string CharactersLimit = nameof(CharactersLimit);
        public const string DearCustomer = nameof(DearCustomer);
        public const string Greetings = nameof(Greetings);
        public const string LeaveConfirmationMessage = nameof(LeaveConfirmationMessage);
        public const string ShownInBothCcAppAndWebsite = nameof(ShownInBothCcAppAndWebsite);
        public const string ShownInCcAppOnly = nameof(ShownInCcAppOnly);
    }
}
