namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by SetupCompanyAccountPageViewModel.OtherLookupCommands: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class CompanyWebsiteUrl
    {
        public const string Value = nameof(Value);
    }
}
