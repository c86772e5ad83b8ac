namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by CompanyInfoPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class GlobalSetting
    {
        internal static class Instance
        {
            public const string CompanyName = nameof(CompanyName);
        }
    }
}
